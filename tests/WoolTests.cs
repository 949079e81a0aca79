/*
 * Tests five wool-chain scenes. Each is built in Play.Open with its drop zones and buttons as
 * objects carrying colliders, then driven by drags, presses and timed steps. At and Hit read an
 * object's local position and whether its collider is on, which is how the tests see movement and
 * what a step has unlocked. Where a test ends on a scene change, it uses Play.Reaches with that
 * scene's own button.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The sheep, the drive, the wool machine, the thread and the dyeing.
/// </summary>
public class WoolTests
{
	/// <summary>
	/// Uses the local position, so for a reparented object the value is relative to its new parent.
	/// </summary>
	static Vector3 At(string name) { return Play.Find(name).transform.localPosition; }

	static bool Hit(string name) { return Play.Find(name).GetComponent<BoxCollider>().enabled; }

	[Fact]
	public void BothSheepGoOntoTheTruckAndTheTruckOpens()
	{
		Play.Open(() =>
		{
			Play.Make("click", "particle", "f", "s1", "handTruck", "hand3", "loader");
			Play.Make("front", 5f, 0f, true).AddComponent<collider1>();
			Play.Make("sheepPlaced1", -5f, 0f).AddComponent<Drag>();
			Play.Make("sheepPlaced2", -5f, -3f).AddComponent<Drag>();
			// sheep2 and truckNext start with their colliders off, so Hit turning true shows the
			// first and second sheep unlocked them.
			Play.Make("sheep2", -10f, 5f, true).GetComponent<BoxCollider>().enabled = false;
			Play.Make("truckNext", 20f, 5f, true).GetComponent<BoxCollider>().enabled = false;
			// The camera starts at x -5, so any x above that after the first sheep shows it has
			// moved.
			Play.Find("Main Camera").transform.position = new Vector3(-5f, 0f, 0f);
		});
		Play.DragOnto("sheepPlaced1", "front");
		Host.StepSeconds(1.5f);
		// 1.5 seconds after the drop, the first sheep is expected at local (9.69, 0.15) with its
		// Drag removed.
		Assert.Equal(new Vector3(9.69f, 0.15f, 0f), At("sheepPlaced1"));
		Assert.Null(Play.Find("sheepPlaced1").GetComponent<Drag>());
		Assert.True(Hit("sheep2"));
		Assert.False(Play.Sprite("handTruck").enabled);
		Assert.True(Play.Find("Main Camera").transform.position.x > -5f);

		Play.DragOnto("sheepPlaced2", "front");
		Host.StepSeconds(1.5f);
		// The second sheep is expected to rest at local x 7.55. The zone's body becomes kinematic,
		// and the truck's collider opens.
		Assert.Equal(new Vector3(7.55f, 0.15f, 0f), At("sheepPlaced2"));
		Assert.True(Play.Find("front").GetComponent<Rigidbody>().isKinematic);
		Assert.True(Hit("truckNext"));
		Assert.All(new[] { "sheepPlaced1", "sheepPlaced2" }, s => Assert.Same(Play.Find("loader").transform, Play.Find(s).transform.parent));
	}

	[Fact]
	public void HoldingTheTruckDrivesReleasingPausesAndArrivingBringsNext()
	{
		scene2 drive = null;
		Play.Open(() =>
		{
			Play.Make("wheelTruck", "wheelTruck2", "truck moving (1)", "click", "sparkle11", "s1", "next", "click4");
			drive = Play.Make("truckNext", 0f, 0f, true).AddComponent<scene2>();
		});
		GameObject truck = Play.Find("truckNext"), camera = Play.Find("Main Camera");
		Host.Press(truck);
		Host.StepSeconds(2f);
		// Two seconds of holding are expected to bring the camera to about x 8 and leave the
		// truck's animator off.
		Assert.Equal(8f, camera.transform.position.x, 1);
		Assert.NotEqual(0f, Play.Find("wheelTruck").transform.localEulerAngles.z);
		Assert.False(truck.GetComponent<Animator>().enabled);
		Host.Release(truck);
		// The camera x and wheel angle are recorded at release, so the next second can show both
		// stopped while the animator is back on.
		float paused = camera.transform.position.x, wheel = Play.Find("wheelTruck").transform.localEulerAngles.z;
		Host.StepSeconds(1f);
		Assert.Equal(paused, camera.transform.position.x);
		Assert.Equal(wheel, Play.Find("wheelTruck").transform.localEulerAngles.z);
		Assert.True(truck.GetComponent<Animator>().enabled);

		Host.Press(truck);
		Host.StepSeconds(9f);
		// Nine more seconds of holding are expected to take the camera to 38 and the truck to
		// 22.21, where next comes up.
		Assert.Equal(38f, camera.transform.position.x, 3);
		Assert.Equal(22.21f, truck.transform.position.x, 3);
		Assert.Equal(-2.21f, Play.Find("next").transform.position.y, 3);
		Play.Reaches(3, drive.btnPlayF);
	}

	[Fact]
	public void ThirtyNineWoolPiecesMoveTheMachineAsideAndOffBringsNext()
	{
		Scene3 scene = null;
		GameObject[] wool = new GameObject[39];
		Play.Open(() =>
		{
			Play.Make("Hit1", "Hit2", "machine (3)", "particle", "f", "hand1", "next", "s1", "click4");
			scene = Play.Make("Scene3").AddComponent<Scene3>();
			scene.close_eyes = Play.Make("eyes");
			Play.Make("ON", -8f, 4f, true).AddComponent<clickScript>();
			Play.Make("OFF", -8f, -4f, true).AddComponent<clickScript>();
			Play.Find("OFF").GetComponent<BoxCollider>().enabled = false;
			Play.Make("machine11", 0f, 0f, true).AddComponent<collider1>();
			for (int i = 0; i < 39; i++)
			{
				// All 39 pieces start at x 10, away from machine11 at the origin, and carry the
				// "wool" tag.
				wool[i] = Play.Make("wool", 10f, 0f, true, "wool");
			}
		});
		// Starting at 7 lets the expected reset to 0 show.
		GameManager.Instance.woolCount = 7;
		Host.StepSeconds(1f);
		Assert.Equal(0, GameManager.Instance.woolCount);
		Assert.False(Play.Sprite("eyes").enabled);
		Host.Press(Play.Find("ON"));
		Assert.False(Hit("ON"));
		Assert.True(Play.Find("machine11").GetComponent<Animator>().enabled);
		Assert.True(Play.Sprite("OFF").enabled);

		// Moving 38 pieces onto the machine gives a count of 38, but OFF stays locked until the
		// 39th arrives.
		foreach (GameObject piece in wool.Take(38))
		{
			piece.transform.position = Vector3.zero;
		}
		Host.StepSeconds(1f);
		Assert.Equal(38, GameManager.Instance.woolCount);
		Assert.False(Hit("OFF"));
		wool[38].transform.position = Vector3.zero;
		Host.StepSeconds(2f);
		Assert.Equal(39, GameManager.Instance.woolCount);
		// With all 39 counted, the machine is expected to have moved to local (9.77, -0.49) and
		// the hand to be shown.
		Assert.Equal(new Vector3(9.77f, -0.49f, 0f), At("machine11"));
		Assert.True(Play.Sprite("hand1").enabled);

		Host.Press(Play.Find("OFF"));
		Host.StepSeconds(1.1f);
		Assert.Equal(-2.21f, At("next").y, 3);
		Play.Reaches(4, scene.btnPlayF);
	}

	[Fact]
	public void ThreadMachineFillsBothSpoolsAndBringsNext()
	{
		scene4_main scene = null;
		Play.Open(() =>
		{
			Play.Make("machine sound (1)", "particle", "f", "s1", "WHEEL1", "WHEEL2", "WHEEL3", "Hit2", "woolObject", "hand1", "Image1", "Image2", "thread1", "next");
			// The gola starts at zero scale, so the later scale of 1 shows it grew.
			Play.Make("gola").transform.localScale = new Vector3(0f, 0f, 1f);
			// The kept background survives the scene's own start, but after the load to scene 5 it
			// is expected to be gone.
			GameObject.DontDestroyOnLoad(Play.Make("b.g31 (1)"));
			scene = Play.Make("scene4").AddComponent<scene4_main>();
			scene.close_eyes = Play.Make("eyes");
			Play.Make("OnThreadMachine", 0f, 0f, true).AddComponent<clickScript>();
		});
		Image image1 = Play.Find("Image1").GetComponent<Image>(), image2 = Play.Find("Image2").GetComponent<Image>();
		image1.fillAmount = image2.fillAmount = 0f;
		Play.Sprite("thread1").enabled = false;
		GameManager.Instance.thread1 = true;
		Host.StepSeconds(1f);
		Assert.False(GameManager.Instance.thread1);
		Assert.False(Play.Sprite("eyes").enabled);
		Host.Press(Play.Find("OnThreadMachine"));
		// The flag is still off 1.9 seconds after the press and on by 2.1 seconds.
		Host.StepSeconds(1.9f);
		Assert.False(GameManager.Instance.thread1);
		Host.StepSeconds(0.2f);
		Assert.True(GameManager.Instance.thread1);

		// After 17 more seconds the first spool is done and hidden and thread1 is shown, while the
		// second spool has not started. Eight seconds later it is about 0.91 full.
		Host.StepSeconds(17f);
		Assert.False(image1.enabled);
		Assert.True(Play.Sprite("thread1").enabled);
		Assert.Equal(0f, image2.fillAmount);
		Host.StepSeconds(8f);
		Assert.Equal(9.46f, At("Main Camera").x, 3);
		Assert.InRange(image2.fillAmount, 0.9f, 0.92f);
		Assert.Equal(new Vector3(1f, 1f, 1f), Play.Find("gola").transform.localScale);
		Assert.Equal(-2.21f, At("next").y, 3);
		Play.Reaches(5, scene.btn4F);
		Assert.Null(Play.Find("b.g31 (1)"));
	}

	/// <summary>
	/// Drags a white ball into the dye and waits 6 seconds. It expects the white ball hidden and
	/// its dyed ball shown, unlocked and raised to y 0.23.
	/// </summary>
	static void Dye(string white, string colored)
	{
		Play.DragOnto(white, "redCollider");
		Host.StepSeconds(6f);
		Assert.False(Play.Sprite(white).enabled);
		Assert.True(Play.Sprite(colored).enabled);
		Assert.True(Hit(colored));
		Assert.Equal(0.23f, At(colored).y, 3);
	}

	/// <summary>
	/// Drags a dyed ball onto the belt zone and waits 5 seconds. It expects the ball parented to
	/// bottom-line at local x slot and y 0.26.
	/// </summary>
	static void Place(string colored, float slot)
	{
		Play.DragOnto(colored, "coloredGolaCollider");
		Host.StepSeconds(5f);
		Assert.Same(Play.Find("bottom-line").transform, Play.Find(colored).transform.parent);
		Assert.Equal(new Vector3(slot, 0.26f, 0f), At(colored));
	}

	[Fact]
	public void ThreeWhiteBallsAreDyedAndSetOnTheBeltInTurn()
	{
		scene5 scene = null;
		Play.Open(() =>
		{
			Play.Make("particle", "f", "s1", "conveyor machine (1)", "bottom-line", "hand", "handOff", "main 1", "sparkle (1)", "a", "ee", "backtubRed", "backtubPurple", "backtubPink", "next", "click", "click4");
			for (int i = 1; i <= 6; i++)
			{
				Play.Make("hand" + i);
			}
			for (int i = 0; i <= 32; i++)
			{
				Play.Make("wheel (" + i + ")");
			}
			scene = Play.Make("scene5").AddComponent<scene5>();
			// Select is lazy, so ToList is what actually runs the lambda and makes the objects.
			new[] { "OnConvyrBelt", "OffConvyrBelt", "OnConvyrBelt2" }.Select((n, i) => Play.Make(n, -8f, 4f - 2 * i, true).AddComponent<clickScript>()).ToList();
			new[] { "redCollider", "coloredGolaCollider" }.Select((n, i) => Play.Make(n, 4f - 6 * i, -4f, true).AddComponent<collider1>()).ToList();
			new[] { "GolaWhite1", "GolaWhite2", "GolaWhite3" }.Select((n, i) => Play.Make(n, 8f, 4f - 2 * i, false, "UnColored").AddComponent<Drag>()).ToList();
			new[] { "redGola1", "GolaPurple", "GolaPink" }.Select((n, i) => Play.Make(n, 12f, 4f - 2 * i, false, "colored").AddComponent<Drag>()).ToList();
		});
		// Only OnConvyrBelt and redCollider start with live colliders; everything else waits to be
		// unlocked in turn.
		foreach (string name in new[] { "OffConvyrBelt", "OnConvyrBelt2", "coloredGolaCollider", "GolaWhite1", "GolaWhite2", "GolaWhite3", "redGola1", "GolaPurple", "GolaPink" })
		{
			Play.Find(name).GetComponent<BoxCollider>().enabled = false;
		}
		Play.Sprite("GolaPurple").enabled = Play.Sprite("GolaPink").enabled = false;
		Host.StepSeconds(0.5f);
		// Half a second in, hand1 is expected at about x 1.5.
		Assert.InRange(At("hand1").x, 1.4f, 1.6f);

		Host.Press(Play.Find("OnConvyrBelt"));
		Host.StepSeconds(0.7f);
		// 0.7 seconds after the belt is switched on, bottom-line is expected at x -4.03, with the
		// off button unlocked.
		Assert.Equal(-4.03f, At("bottom-line").x, 3);
		Assert.True(Hit("OffConvyrBelt"));
		Host.Press(Play.Find("OffConvyrBelt"));
		Assert.True(Hit("GolaWhite1"));
		Dye("GolaWhite1", "redGola1");
		// The three balls land at belt slots 0.82, 4.23 and 7.29, in dyeing order.
		Place("redGola1", 0.82f);
		Assert.True(Hit("GolaWhite2"));
		Dye("GolaWhite2", "GolaPurple");
		Place("GolaPurple", 4.23f);
		Dye("GolaWhite3", "GolaPink");
		// The second belt switch stays locked until the third ball is placed.
		Assert.False(Hit("OnConvyrBelt2"));
		Place("GolaPink", 7.29f);

		Host.Press(Play.Find("OnConvyrBelt2"));
		Host.StepSeconds(1.7f);
		// 1.7 seconds after the second switch, the belt is expected at x 4.6 and next at y -2.21.
		Assert.Equal(4.6f, At("bottom-line").x, 3);
		Assert.Equal(-2.21f, At("next").y, 3);
		Play.Reaches(6, scene.btnPlayF);
	}
}
