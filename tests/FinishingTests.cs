/*
 * Runs the cutting, button-and-tie, colour-and-texture, stitching and final-outfit scene scripts
 * through Play and Host. Each test builds its scene in Play.Open, presses or drags objects, and
 * steps time by fixed amounts. It checks sprites, colliders, positions and counters at set
 * moments, then uses Play.Reaches to confirm which numbered scene the scene's button loads. The
 * steps within a test are ordered, because each press only works on the state the earlier waits
 * left behind. GameManager.Instance fields are set to known values before stepping, so a reset or
 * a chosen dress shows up in the asserts.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Cutting, buttons and tie, colour and texture, stitching and the final outfit.
/// </summary>
public class FinishingTests
{
	/// <summary>
	/// Makes last + 1 objects named "name (0)" to "name (last)", 2 apart in x starting at 0, all at
	/// height y. With last = 90, "dot (0)" sits at x 0 and "dot (90)" at x 180.
	/// </summary>
	static void Numbered(string name, int last, bool collider, float y = 20f)
	{
		for (int i = 0; i <= last; i++)
		{
			Play.Make(name + " (" + i + ")", 2f * i, y, collider);
		}
	}

	/// <summary>
	/// Reads the enabled flag of the object's tk2dButton, which is how the cutting test tells which
	/// tool is currently unlocked.
	/// </summary>
	static bool Enabled(string name) { return Play.Find(name).GetComponent<tk2dButton>().enabled; }

	[Fact]
	public void CuttingRunsShowerIronChalkAndScissorInTurn()
	{
		// Declared outside the build lambda so the test can reach its scissor objects and its play
		// method after Open returns.
		Scene3Cutting cutting = null;
		Play.Open(() =>
		{
			Play.Make("click", "spi", "Gud", "water", "Smoke", "steam", "ironsound", "wrinkles", "Gud1", "marking", "cloth", "cutting", "scissorpart", "1", "2", "3", "4", "particles", "next");
			Numbered("water drop", 20, true, 30f);
			Numbered("dot", 90, true);
			cutting = Play.Make("cutting table").AddComponent<Scene3Cutting>();
			cutting.scissor = Play.Make("blade");
			cutting.scissor1 = Play.Make("blade1");
			// Tool i is wired to send steps[i] to the cutting table, so the shower sends onshower,
			// the iron oniron, and so on. The tools stand at x -8 and y 0, 2, 4 and 6.
			string[] tools = { "shower1", "iron", "chowk", "Scissor" }, steps = { "onshower", "oniron", "onchowk", "onscissor" };
			for (int i = 0; i < 4; i++)
			{
				tk2dButton button = Play.Make(tools[i], -8f, 2f * i, true).AddComponent<tk2dButton>();
				button.targetObject = cutting.gameObject;
				button.messageName = steps[i];
				// Only the shower starts enabled, so each later tool must be unlocked by the step
				// before it.
				button.enabled = i == 0;
			}
		});
		// The iron is still disabled at this point, so this press must change nothing; the timings
		// checked below would be off if it started early.
		Host.Press(Play.Find("iron"));
		Host.Press(Play.Find("shower1"));
		Assert.False(Enabled("shower1"));
		Assert.False(Play.Find("steam").GetComponent<AudioSource>().isPlaying);
		// 9.1 seconds after the shower press the shower is expected to have finished and unlocked
		// the iron.
		Host.StepSeconds(9.1f);
		Assert.True(Enabled("iron"));
		Host.Press(Play.Find("iron"));
		Host.StepSeconds(4.6f);
		Assert.False(Play.Sprite("wrinkles").enabled);
		Assert.True(Enabled("chowk"));
		Host.Press(Play.Find("chowk"));
		Assert.False(Enabled("chowk"));
		// The chalk step is given 10.1 seconds, after which the cloth sprite is expected to be
		// hidden and the scissor unlocked.
		Host.StepSeconds(10.1f);
		Assert.False(Play.Sprite("cloth").enabled);
		Assert.True(Enabled("Scissor"));

		Host.Press(Play.Find("Scissor"));
		Host.StepSeconds(10.2f);
		// After 10.2 seconds of cutting, parts "1" and "3" are expected at y 3.87 and parts "2"
		// and "4" at y -5.74.
		Assert.Equal(new[] { 3.87f, -5.74f, 3.87f, -5.74f }, new[] { "1", "2", "3", "4" }.Select(p => Play.Find(p).transform.position.y));
		Assert.Equal(1.63f, Play.Find("next").transform.position.y, 3);
		// The check runs on each of 60 frames, not just once, so a blade that briefly comes back
		// on would still be caught.
		for (int i = 0; i < 60; i++)
		{
			Host.Step();
			Assert.False(cutting.scissor.activeInHierarchy);
		}
		Play.Reaches(8, cutting.play);
	}

	/// <summary>
	/// Drags one button onto ButtonCollider and waits 8 seconds. It expects the button to be
	/// reparented under bg and the next target's collider switched on, which is what lets the
	/// following Sew drag that target.
	/// </summary>
	static void Sew(string button, string next)
	{
		Play.DragOnto(button, "ButtonCollider");
		Host.StepSeconds(8f);
		Assert.Same(Play.Find("bg").transform, Play.Find(button).transform.parent);
		Assert.True(Play.Find(next).GetComponent<BoxCollider>().enabled);
	}

	[Fact]
	public void ButtonsAreChosenAndSewnInTurnThenTheTieAndTheDressAreKept()
	{
		// The two sprites are kept as references so Assert.Same can prove the exact instance was
		// copied, not merely an equal one.
		Sprite chosen = new Sprite("button"), tie = new Sprite("tie");
		scene8 scene = null;
		Play.Open(() =>
		{
			Play.Make("wearedTextures1", "dress", "dress1", "dress2", "dress3", "grid1", "grid1Button", "grid2", "bg", "Image1", "Image2", "Image3", "tieWeared", "next", "loaded1", "click", "sparkle11", "s1", "particle", "f", "Gud1", "Gud2", "Gud3", "Gud4", "b.g49 (1)");
			// btn1's scene8 is kept for its play method; btn2, chosen and tie each get their own
			// scene8 instance.
			scene = Play.Make("btn1", -10f, 4f, true).AddComponent<scene8>();
			Play.Make("btn2", -10f, 0f, true).AddComponent<scene8>();
			Play.Make("chosen", -10f, -4f, true, "buttons").AddComponent<scene8>().GetComponent<SpriteRenderer>().sprite = chosen;
			Play.Make("tie", 10f, 4f, true, "Ties").AddComponent<scene8>().GetComponent<SpriteRenderer>().sprite = tie;
			Play.Make("ButtonCollider", 6f, -4f, true).AddComponent<collider1>();
			for (int i = 1; i <= 3; i++)
			{
				Play.Make("b" + i, -6f, 6f - 2f * i).AddComponent<Drag>();
			}
		});
		// dressCount 2 selects the third dress, so the first step is expected to show dress3.
		GameManager.Instance.dressCount = 2;
		GameManager.Instance.used1 = GameManager.Instance.used2 = GameManager.Instance.used3 = false;
		// Only btn1 and b1 keep live colliders at the start, so the grid opens first and the
		// buttons can only be sewn in order.
		foreach (string name in new[] { "btn2", "b2", "b3" })
		{
			Play.Find(name).GetComponent<BoxCollider>().enabled = false;
		}
		Play.Sprite("dress3").enabled = Play.Sprite("tieWeared").enabled = false;
		// Zeroing the fills lets the 1 read after the first sew show the progress bar filled.
		new[] { "Image1", "Image2", "Image3" }.ToList().ForEach(n => Play.Find(n).GetComponent<Image>().fillAmount = 0f);
		Host.Step();
		Assert.True(Play.Sprite("dress3").enabled);

		Host.Press(Play.Find("btn1"));
		Host.StepSeconds(1.2f);
		// 1.2 seconds after the press, grid1 is expected to have slid to x 4.64.
		Assert.Equal(4.64f, Play.Find("grid1").transform.position.x, 3);
		Host.Press(Play.Find("chosen"));
		Assert.All(new[] { "b1", "b2", "b3" }, b => Assert.Same(chosen, Play.Sprite(b).sprite));
		Sew("b1", "b2");
		// After b1 only b2 is unlocked; b3 must wait for b2's sew.
		Assert.False(Play.Find("b3").GetComponent<BoxCollider>().enabled);
		Assert.Equal(1f, Play.Find("Image1").GetComponent<Image>().fillAmount);
		Sew("b2", "b3");
		// The third sew unlocks btn2 rather than another button.
		Sew("b3", "btn2");
		Host.Press(Play.Find("btn2"));
		Host.StepSeconds(3f);
		Host.Press(Play.Find("tie"));
		// The tie press is given 1.1 seconds, after which the tie's sprite is expected on
		// tieWeared and next is expected at y -2.21.
		Host.StepSeconds(1.1f);
		Assert.Same(tie, Play.Sprite("tieWeared").sprite);
		Assert.True(Play.Sprite("tieWeared").enabled);
		Assert.Equal(-2.21f, Play.Find("next").transform.position.y, 3);
		// The three buttons and dress3 end up under loaded1, which is what carries them into later
		// scenes.
		Assert.All(new[] { "b1", "b2", "b3", "dress3" }, n => Assert.Same(Play.Find("loaded1").transform, Play.Find(n).transform.parent));

		// After the load to scene 11, loaded1 and its children remain, while the background b.g49
		// (1) is gone.
		Play.Reaches(11, scene.play);
		Assert.All(new[] { "loaded1", "b1", "dress3" }, n => Assert.NotNull(Play.Find(n)));
		Assert.Null(Play.Find("b.g49 (1)"));
	}

	[Fact]
	public void PaletteColoursTheDressTextureIsWornAndBothAreKept()
	{
		// Red channel values 0, 30, ..., 210, so entry 3 has red 90 and no two entries compare
		// equal.
		Color32[] palette = Enumerable.Range(0, 8).Select(i => new Color32((byte)(30 * i), 0, 0, 255)).ToArray();
		Sprite texture = new Sprite("texture5");
		textureAndColoring coloring = null;
		Play.Open(() =>
		{
			Play.Make("click", "colorButton", "dress", "wearedTextures1", "Scroll View", "Scroll View2", "textureButton", "nextButton", "particle", "f", "Gud1", "Gud2", "Gud3", "Gud4");
			for (int i = 0; i <= 7; i++)
			{
				Play.Make("Button" + i);
			}
			for (int i = 1; i <= 5; i++)
			{
				// Only ButtonTexture5 holds a sprite, so picking texture 5 shows an instance the
				// test can check with Assert.Same.
				Play.Make("ButtonTexture" + i).GetComponent<Image>().sprite = i == 5 ? texture : null;
			}
			Numbered("dot", 90, false);
			// All three scripts get the same palette. The coloring instance is driven directly,
			// while Ok and Ok2 are pressed.
			textureAndColoring[] scripts = { Play.Make("coloring").AddComponent<textureAndColoring>(), Play.Make("Ok", -8f, 0f, true).AddComponent<textureAndColoring>(), Play.Make("Ok2", 8f, 0f, true).AddComponent<textureAndColoring>() };
			foreach (textureAndColoring script in scripts)
			{
				script.Color = palette;
			}
			coloring = scripts[0];
		});
		Host.Step();
		// Each Color32 entry is converted to Color for the comparison, since the Image colours are
		// Color values.
		Assert.Equal(palette.Select(c => (Color)c), Enumerable.Range(0, 8).Select(i => Play.Find("Button" + i).GetComponent<Image>().color));
		coloring.buttonClick(3);
		Assert.Equal((Color)palette[3], Play.Sprite("dress").color);
		Host.StepSeconds(1f);
		Host.Press(Play.Find("Ok"));
		// Ok is expected to switch off its own collider after one press, so the colour step cannot
		// be repeated.
		Assert.False(Play.Find("Ok").GetComponent<BoxCollider>().enabled);
		coloring.buttonClickTextures(5);
		Assert.Same(texture, Play.Sprite("wearedTextures1").sprite);
		Host.StepSeconds(1f);
		// One second after the texture choice, wearedTextures1 is expected to have moved to y
		// -1.39.
		Assert.Equal(-1.39f, Play.Find("wearedTextures1").transform.position.y, 3);
		Host.Press(Play.Find("Ok2"));
		Assert.False(Play.Find("Ok2").GetComponent<BoxCollider>().enabled);
		Host.StepSeconds(1f);
		Assert.Equal(0.07f, Play.Find("nextButton").transform.position.y, 3);

		// After the load to scene 9, the dress keeps palette[3] and wearedTextures1 keeps the
		// texture sprite, but the dress sprite is expected to be hidden.
		Play.Reaches(9, coloring.nextButton1);
		Assert.Equal((Color)palette[3], Play.Sprite("dress").color);
		Assert.Same(texture, Play.Sprite("wearedTextures1").sprite);
		Assert.False(Play.Sprite("dress").enabled);
	}

	[Fact]
	public void StitchingCountsEightyFourDotsOnceThenTheDressSlidesAway()
	{
		sceneStiching_main stitching = null;
		// The dots are kept in an array so the test can check the first one directly.
		GameObject[] dots = new GameObject[84];
		Play.Open(() =>
		{
			Play.Make("click", "wheel", "sewing machine (1)", "Fantasticjob", "s1", "spi", "next");
			stitching = Play.Make("stitching").AddComponent<sceneStiching_main>();
			// Needle, presser, dress and dots all sit at y -1.11, so moving the dress only in x
			// keeps the dots on the needle's line.
			GameObject needle = Play.Make("needle", 0f, -1.11f, true);
			needle.AddComponent<collider1>();
			needle.AddComponent<dottrigger>();
			GameObject presser = Play.Make("presser", 6f, -1.11f, true);
			presser.AddComponent<dot_trigger>();
			presser.AddComponent<trigger1>();
			GameObject dress = Play.Make("dress", 0f, -1.11f);
			dress.AddComponent<Drag>();
			for (int i = 0; i < 84; i++)
			{
				// Dot i starts at x 10 + i, from 10 to 93, hidden and parented to the dress, so
				// dragging the dress carries every dot.
				dots[i] = Play.Make("dot", 10f + i, -1.11f, true, "dotss");
				dots[i].transform.parent = dress.transform;
				dots[i].GetComponent<SpriteRenderer>().enabled = false;
			}
			Play.Make("drop", 12.5f, -1.11f, true, "DROP").transform.parent = dress.transform;
		});
		// Starting at 30 lets the first step's expected reset to 0 show.
		GameManager.Instance.dotsCount = 30;
		Host.Step();
		Assert.Equal(0, GameManager.Instance.dotsCount);
		Assert.Contains("DorbeVan.ShowAddBanner TopCenter", Host.Logs);

		GameObject dress = Play.Find("dress");
		Host.Press(dress);
		Assert.Equal(-1.11f, Play.Find("needle").transform.localPosition.y, 3);
		float x = 0f;
		// The first loop stops at x -6.5 after 14 frames, leaving dot 0 at x 3.5. By then dot 0 is
		// expected to be visible but not yet counted.
		for (; x > -7f; x -= 0.5f)
		{
			Host.DragTo(dress, new Vector3(x, -1.11f, 0f));
			Host.Step();
		}
		Assert.True(dots[0].GetComponent<SpriteRenderer>().enabled);
		Assert.Equal(0, GameManager.Instance.dotsCount);
		// The dress keeps moving in half steps until the count reaches 84, one per dot.
		for (; GameManager.Instance.dotsCount < 84; x -= 0.5f)
		{
			Host.DragTo(dress, new Vector3(x, -1.11f, 0f));
			Host.Step();
		}
		Host.Release(dress);
		Host.StepSeconds(1.2f);
		Assert.Equal(84, GameManager.Instance.dotsCount);
		Assert.False(Play.Sprite("drop").enabled);
		// After release and 1.2 seconds, the drop is hidden, the dress rests at local (0.11,
		// -0.87), and the needle has no iTween left.
		Assert.Equal(new Vector3(0.11f, -0.87f, 0f), dress.transform.localPosition);
		Assert.Null(Play.Find("needle").GetComponent<iTween>());
		Assert.Equal(-0.3f, Play.Find("next").transform.position.y, 3);
		Play.Reaches(12, stitching.play);
	}

	[Fact]
	public void FinalOutfitShowsTheKeptDressBlinksAndPlayClearsTheKeptObjects()
	{
		Play.Open(() =>
		{
			Play.Make("click", "wearedTextures1", "dress1", "dress2", "next", "particle", "f", "Gud1", "Gud2", "Gud3", "Gud4");
			Numbered("dot", 90, false);
			// The dress and loaded1 are marked DontDestroyOnLoad, matching what the buttons test
			// expects to survive into this scene.
			GameObject.DontDestroyOnLoad(Play.Make("dress"));
			GameObject loaded = Play.Make("loaded1");
			GameObject.DontDestroyOnLoad(loaded);
			foreach (string name in new[] { "dress3", "b1", "b2", "b3" })
			{
				Play.Make(name).transform.parent = loaded.transform;
			}
			// Every sprite is hidden first, so the ones found enabled after Open must have been
			// turned on by lastScene.
			foreach (string name in new[] { "dress", "wearedTextures1", "dot (0)", "dress1", "dress2", "dress3", "b1", "b2", "b3" })
			{
				Play.Sprite(name).enabled = false;
			}
			// dressCount 2 means dress3 is shown and dress1 stays hidden.
			GameManager.Instance.dressCount = 2;
			Play.Make("final").AddComponent<lastScene>().close_eyes = Play.Make("eyes");
		});
		Assert.All(new[] { "dress", "wearedTextures1", "dot (0)", "dress3", "b1", "b2", "b3" }, n => Assert.True(Play.Sprite(n).enabled));
		Assert.False(Play.Sprite("dress1").enabled);
		Assert.Equal(8, Play.Sprite("dress3").sortingOrder);
		// At 0.7 seconds the eyes are expected closed and Gud1's particles playing.
		Host.StepSeconds(0.7f);
		Assert.False(Play.Sprite("eyes").enabled);
		Assert.True(Play.Find("Gud1").GetComponent<ParticleSystem>().isPlaying);
		// At 12 seconds the dress is expected scaled to 0.6 with next not yet moved; 1.5 seconds
		// later next reaches y -2.21.
		Host.StepSeconds(12f);
		Assert.Equal(new Vector3(0.6f, 0.6f, 1f), Play.Find("dress").transform.localScale);
		Assert.Equal(0f, Play.Find("next").transform.position.y);
		Host.StepSeconds(1.5f);
		Assert.Equal(-2.21f, Play.Find("next").transform.position.y, 3);

		// The load to scene 0 is expected to clear the kept objects, including the children of
		// loaded1.
		Play.Reaches(0, Play.Find("final").GetComponent<lastScene>().play);
		Assert.Null(Play.Find("loaded1"));
		Assert.Null(Play.Find("dress"));
		Assert.Null(Play.Find("b1"));
	}
}
