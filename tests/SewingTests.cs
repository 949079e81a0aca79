/*
 * Tests the knitting scene and three sewing levels, which share one set of helpers. Sewing<T>
 * builds a level with the given outline script and dot count and fills the static stitches array.
 * Place<T> drags the pieces onto their outlines, and Sew pulls the dress past the needle. Sew
 * reads stitches, so it must run after Sewing in the same test.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Knitting and the three sewing levels.
/// </summary>
public class SewingTests
{
	[Fact]
	public void HoldingTheButtonKnitsTheChosenDressAndFullBringsNext()
	{
		Scene6 knit = null;
		// The three thread colours and dress sprites all differ, so finding index 2 everywhere
		// proves the dressCount was used.
		Color[] threads = { new Color(1f, 0f, 0f), new Color(0f, 1f, 0f), new Color(0f, 0f, 1f) };
		Sprite[] dresses = { new Sprite("dress1"), new Sprite("dress2"), new Sprite("dress3") };
		Play.Open(() =>
		{
			Play.Make("Hit1", "Hit2", "Image1", "Gud1", "Gud2", "water dip (1)", "hands", "next", "particle", "a", "s1", "click");
			Play.Make("AnimNitting", 0f, -3f);
			knit = Play.Make("button", 0f, 0f, true).AddComponent<Scene6>();
			knit.threadColors = threads;
			knit.dresses = dresses;
			knit.coloredTextures = new[] { Play.Make("thread1"), Play.Make("thread2") };
		});
		GameManager.Instance.dressCount = 2;
		GameManager.Instance.dressFilling = false;
		Image image = Play.Find("Image1").GetComponent<Image>();
		image.fillAmount = 0f;
		Host.Step();
		Assert.All(knit.coloredTextures, t => Assert.Equal(threads[2], t.GetComponent<SpriteRenderer>().color));
		Assert.Same(dresses[2], image.overrideSprite);

		GameObject button = Play.Find("button");
		Host.Press(button);
		Host.StepSeconds(1f);
		// One second of holding fills about 0.06, so a full bar takes roughly 17 seconds, the wait
		// used below.
		Assert.InRange(image.fillAmount, 0.05f, 0.07f);
		Host.Release(button);
		// The fill and the knitting animation's height are recorded at release, so the next second
		// can show that both pause.
		float fill = image.fillAmount, knitting = Play.Find("AnimNitting").transform.position.y;
		Host.StepSeconds(1f);
		Assert.Equal(fill, image.fillAmount);
		Assert.Equal(knitting, Play.Find("AnimNitting").transform.position.y);

		Host.Press(button);
		Host.StepSeconds(17f);
		Assert.Equal(1f, image.fillAmount);
		// When the bar is full, the hold button is expected to be destroyed and next moved to y
		// -1.
		Assert.Null(Play.Find("button"));
		Assert.Equal(-1f, Play.Find("next").transform.position.y, 3);
		Play.Reaches(7, knit.play);
	}

	/// <summary>
	/// A sewing level: five pieces with their outlines, the needle, and the dress with its dots
	/// in a row; the outlines and the needle carry the level's script.
	/// </summary>
	static GameObject[] stitches;

	/// <summary>
	/// Both counters start at 9, so the values checked later (pieceCount equal to the pieces
	/// placed, stitchCount equal to the dots) can only come from a reset and fresh counting.
	/// </summary>
	static Scene7 Sewing<T>(int dots) where T : MonoBehaviour
	{
		Scene7 scene = null;
		Play.Open(() =>
		{
			Play.Make("click", "magic1", "magic2", "particles", "spi", "Fantasticjob", "roll", "4", "wheel", "machinesound", "sewing machine (1)", "next");
			scene = Play.Make("Scene7").AddComponent<Scene7>();
			scene.machine = Play.Make("machine");
			scene.machine.SetActive(false);
			for (int i = 1; i <= 5; i++)
			{
				Play.Make("fur" + i, -10f, 2f * i + 2f).AddComponent<Drag>();
				Play.Make("fur" + i + "c", 10f, 2f * i + 2f, true).AddComponent<T>().GetComponent<SpriteRenderer>().enabled = false;
			}
			Play.Make("needle", 0f, -1.11f, true).AddComponent<T>();
			GameObject dress = Play.Make("dress", 0f, -1.11f);
			// Dot i sits at x 10 + 2i at the needle's height. The drop is appended last at x 11,
			// so stitches.Take(dots) leaves it out.
			stitches = Enumerable.Range(0, dots).Select(i => Play.Make("dot", 10f + 2f * i, -1.11f, true, "dotss"))
				.Append(Play.Make("drop", 11f, -1.11f, true, "DROP")).ToArray();
			foreach (GameObject stitch in stitches)
			{
				stitch.transform.parent = dress.transform;
				stitch.GetComponent<SpriteRenderer>().enabled = false;
			}
		});
		GameManager.Instance.stitchCount = GameManager.Instance.pieceCount = 9;
		Host.Step();
		return scene;
	}

	static void Place<T>(int pieces) where T : MonoBehaviour
	{
		for (int i = 1; i <= pieces; i++)
		{
			Play.DragOnto("fur" + i, "fur" + i + "c");
			Assert.Equal(i, GameManager.Instance.pieceCount);
			Assert.True(Play.Sprite("fur" + i + "c").enabled);
			Assert.False(Play.Sprite("fur" + i).enabled);
		}
		// Once all pieces are placed, the first outline's script is expected to be disabled. The
		// 1.1 second wait then lets the machine come in.
		Assert.False(Play.Find("fur1c").GetComponent<T>().enabled);
		Host.StepSeconds(1.1f);
	}

	/// <summary>
	/// Drags the dress left in half steps, so that every dot stays on the needle for some frames.
	/// </summary>
	static void Sew(int dots)
	{
		GameObject dress = Play.Find("dress");
		Host.Press(dress);
		// For 125 dots the last dot starts at x 258 and meets the needle when the dress reaches x
		// -258. The loop runs on to x -262, which takes 524 frames.
		for (float x = 0f; x > -2f * dots - 12f; x -= 0.5f)
		{
			Host.DragTo(dress, new Vector3(x, -1.11f, 0f));
			Host.Step();
		}
		Assert.Equal(dots, GameManager.Instance.stitchCount);
		Assert.All(stitches.Take(dots), d => Assert.True(d.GetComponent<SpriteRenderer>().enabled));
		Host.StepSeconds(1.1f);
		// After the last stitch the dress loses its Drag, so it can no longer be moved.
		Assert.Null(dress.GetComponent<Drag>());
		Assert.False(Play.Find("roll").GetComponent<Animator>().enabled);
		Assert.Equal(2.31f, Play.Find("next").transform.position.y, 3);
	}

	[Fact]
	public void FivePiecesBringTheMachineAnd125DotsFinish()
	{
		Scene7 scene = Sewing<collider1script>(125);
		Place<collider1script>(5);
		Assert.True(scene.machine.activeInHierarchy);
		Assert.True(Play.Find("magic1").GetComponent<ParticleSystem>().isPlaying);
		Assert.NotNull(Play.Find("dress").GetComponent<Drag>());
		Sew(125);
		Play.Reaches(10, scene.play);
	}

	[Fact]
	public void FourPiecesBringTheMachineAnd107DotsFinishShowingTheDrop()
	{
		// This level uses four pieces and 107 dots. It does not end with a load; it expects the
		// drop shown and no errors logged.
		Scene7 scene = Sewing<Colliderscript>(107);
		Place<Colliderscript>(4);
		Assert.True(scene.machine.activeInHierarchy);
		Assert.NotNull(Play.Find("dress").GetComponent<Drag>());
		Sew(107);
		Assert.True(Play.Sprite("drop").enabled);
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void FivePiecesBringTheMachineAnd137DotsFinish()
	{
		Scene7 scene = Sewing<collider2script>(137);
		Place<collider2script>(5);
		Assert.True(scene.machine.activeInHierarchy);
		Assert.NotNull(Play.Find("dress").GetComponent<Drag>());
		Sew(137);
		Assert.True(Play.Find("Fantasticjob").GetComponent<AudioSource>().isPlaying);
		Assert.Empty(Host.Errors);
	}
}
