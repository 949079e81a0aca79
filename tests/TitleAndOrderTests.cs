/*
 * Tests the title script main_scene, the dress menu Scene9, and the order scene Scene1_main.
 * OpenTitle builds every object the title needs, so both title tests start from the same scene.
 * Rocking samples a rotation over ten frames. Pieces and Palette give the order scene hidden
 * pieces with their own sprites, and palettes whose red values never overlap between arrays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The title, its machine, the dress choice and the customer's order.
/// </summary>
public class TitleAndOrderTests
{
	static main_scene OpenTitle()
	{
		main_scene title = null;
		Play.Open(() =>
		{
			Play.Make("play", 0f, 3f);
			Play.Make("rateUs", "moreGames", "b.g49 (1)", "click4", "line", "wheel", "coffee_particle", "machine2", "front", "machine3", "capb", "cap", "stamp", "Gud");
			for (int i = 1; i <= 18; i++)
			{
				Play.Make("wheel (" + i + ")");
			}
			title = Play.Make("title").AddComponent<main_scene>();
			title.close_eyes = Play.Make("eyes");
			title.close_eyes1 = Play.Make("eyes1");
		});
		return title;
	}

	/// <summary>
	/// Each frame's z angle is rounded to whole degrees and kept once, so a tilt of -3 degrees is
	/// recorded as 357.
	/// </summary>
	static HashSet<float> Rocking(string name)
	{
		HashSet<float> angles = new HashSet<float>();
		for (int i = 0; i < 10; i++)
		{
			Host.Step();
			angles.Add((float)Math.Round(Play.Find(name).transform.localEulerAngles.z));
		}
		return angles;
	}

	[Fact]
	public void TitleDropsPlayBlinksRocksTheStoreButtonsAndPlayKeepsTheBackground()
	{
		main_scene title = OpenTitle();
		// The eyes are expected closed at 1 second, open again at 2.3 seconds, and by 4.9 seconds
		// the banner log is written and play has dropped to y -2.35.
		Host.StepSeconds(1f);
		Assert.False(Play.Sprite("eyes").enabled);
		Assert.False(Play.Sprite("eyes1").enabled);
		Host.StepSeconds(1.3f);
		Assert.True(Play.Sprite("eyes").enabled);
		Assert.True(Play.Sprite("eyes1").enabled);
		Host.StepSeconds(2.6f);
		Assert.Contains("DorbeVan.ShowAddBanner kTeldetixAdPositionBottom", Host.Logs);
		Assert.Equal(-2.35f, Play.Find("play").transform.position.y, 3);
		Assert.Equal(0f, Play.Find("rateUs").transform.localEulerAngles.z);
		Host.StepSeconds(0.2f);
		// After 0.2 more seconds, both store buttons are expected to pass through 357 and 0 within
		// ten frames.
		Assert.Equal(new[] { 357f, 0f }, Rocking("rateUs").Intersect(new[] { 357f, 0f }).OrderByDescending(a => a));
		Assert.Equal(new[] { 357f, 0f }, Rocking("moreGames").Intersect(new[] { 357f, 0f }).OrderByDescending(a => a));

		// The two calls are expected to open two store pages, in the order they are called.
		title.rateUs();
		title.moreFun();
		Assert.Equal(new[] { "https://play.google.com/store/apps/details?id=com.obtanor.tailor.clothes.girls.games", "https://play.google.com/store/apps/details?id=com.obtanor" }, Host.OpenedUrls);
		Play.Reaches(10, title.btnPlayF);
		Assert.NotNull(Play.Find("b.g49 (1)"));
		Assert.Null(Play.Find("play"));
	}

	[Fact]
	public void TitleMachinePausesTheBeltStampsTheCapAndPutsItBack()
	{
		main_scene title = OpenTitle();
		GameObject line = Play.Find("line");
		line.transform.position = new Vector3(-8f, 0f, 0f);
		// The belt tweens from x -8 toward 7.77 at speed 1. After 0.5 seconds func1 is expected to
		// stop it near x -7.5.
		iTween.MoveTo(line, iTween.Hash("x", 7.77f, "speed", 1f, "islocal", true));
		Host.StepSeconds(0.5f);
		title.func1();
		float paused = line.transform.position.x;
		Host.StepSeconds(2f);
		Assert.Equal(paused, line.transform.position.x);
		Assert.True(Play.Find("coffee_particle").GetComponent<ParticleSystem>().isPlaying);

		// 4.2 seconds after func1 the stamp and capb are expected shown and cap hidden. Two
		// seconds later the belt is moving again, and four seconds after that it is back at -8
		// with the cap restored.
		Host.StepSeconds(2.2f);
		Assert.True(Play.Sprite("stamp").enabled);
		Assert.True(Play.Sprite("capb").enabled);
		Assert.False(Play.Sprite("cap").enabled);
		Host.StepSeconds(2f);
		Assert.True(line.transform.position.x > paused);

		Host.StepSeconds(4f);
		Assert.False(Play.Sprite("stamp").enabled);
		Assert.False(Play.Sprite("capb").enabled);
		Assert.True(Play.Sprite("cap").enabled);
		Assert.Equal(-8f, line.transform.position.x, 3);
		Assert.Equal(2.5f, Play.Find("machine2").transform.position.y, 3);
		Assert.Empty(Host.Errors);
	}

	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	[InlineData(2)]
	public void EachDressButtonKeepsItsDressIntoTheOrder(int dress)
	{
		Scene9 menu = null;
		Play.Open(() => { Play.Make("click4"); menu = Play.Make("menu").AddComponent<Scene9>(); });
		// Starting at -1 means a 0 read afterwards can only have been written by the button.
		GameManager.Instance.dressCount = -1;
		// All three buttons are expected to load scene 1; the index picks which one is clicked.
		Play.Reaches(1, new Action[] { menu.btn1F, menu.btn2F, menu.btn3F }[dress]);
		Assert.Equal(dress, GameManager.Instance.dressCount);
	}

	static GameObject[] Pieces(string name, int count)
	{
		return Enumerable.Range(0, count).Select(i =>
		{
			GameObject piece = Play.Make(name + i, -5f);
			piece.GetComponent<SpriteRenderer>().sprite = new Sprite(name + i);
			piece.GetComponent<SpriteRenderer>().enabled = false;
			return piece;
		}).ToArray();
	}

	/// <summary>
	/// Nine colours with red values first to first + 8. Palette(40), for example, gives red values
	/// 40 to 48.
	/// </summary>
	static Color32[] Palette(int first)
	{
		return Enumerable.Range(first, 9).Select(i => new Color32((byte)i, 0, 0, 255)).ToArray();
	}

	[Fact]
	public void OrderShowsEachPieceInItsOwnColourAndKeepsTheLoadCopies()
	{
		string[] loads = { "capLoad", "pentLoad", "shirtLoad", "collarLoad", "pocketLoad" };
		Scene1_main order = null;
		Play.Open(() =>
		{
			Play.Make("grid", "particles5", "Gud1", "Gud2", "Gud3", "Gud4", "back-collar", "pent1", "next2", "grid2", "Gud");
			Play.Make(loads);
			order = Play.Make("order").AddComponent<Scene1_main>();
			order.chars = Pieces("char", 4);
			order.caps = Pieces("cap", 4);
			order.shirts = Pieces("shirt", 1);
			order.pockets = Pieces("pocket", 5);
			order.collars = Pieces("collar", 4);
			order.capsColor = Palette(10);
			order.ShirtColor = Palette(40);
			order.pocketsColor = Palette(70);
			order.pentColor = Palette(100);
		});
		Host.StepSeconds(1.6f);
		Assert.True(Play.Sprite("grid").enabled);
		Assert.False(order.chars[order.charNum].GetComponent<Animator>().enabled);
		// The order is picked at random; these indexes make each palette and index tell apart.
		order.capColorNum = 1;
		order.shirtColorNum = 2;
		order.pocketColorNum = 3;
		order.collarColorNum = 4;
		Host.StepSeconds(2.6f);

		// The shown pieces follow the order of loads, so the loop below pairs each piece with its
		// copy. The collar is expected in ShirtColor[collarColorNum], that is ShirtColor[4].
		GameObject[] shown = { order.caps[order.capNum], Play.Find("pent1"), order.shirts[order.shirtNum], order.collars[order.CollarsNum], order.pockets[order.pocketsNum] };
		Assert.All(shown, piece => Assert.True(piece.GetComponent<SpriteRenderer>().enabled));
		Assert.Equal(new Color[] { order.capsColor[1], order.pentColor[order.pentColorNum], order.ShirtColor[2], order.ShirtColor[4], order.pocketsColor[3] },
			shown.Select(piece => piece.GetComponent<SpriteRenderer>().color));
		for (int i = 0; i < loads.Length; i++)
		{
			Assert.Same(shown[i].GetComponent<SpriteRenderer>().sprite, Play.Sprite(loads[i]).sprite);
			Assert.Equal(shown[i].GetComponent<SpriteRenderer>().color, Play.Sprite(loads[i]).color);
		}
		Assert.Equal(-2.2f, Play.Find("next2").transform.position.y, 3);

		// After the load to scene 2, the five load copies and grid2 are expected to remain.
		Play.Reaches(2, order.btnF);
		Assert.All(loads.Append("grid2"), name => Assert.NotNull(Play.Find(name)));
	}
}
