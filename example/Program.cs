// Plays the engine's part: it creates the named objects that the title, the loading scene and the
// dress choice look up, steps the frames and clicks as a player would, and prints what it sees.
using System;
using System.Linq;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Every object gets a SpriteRenderer and an AudioSource, so scripts fetching either find one.
	/// </summary>
	static GameObject Make(string name)
	{
		GameObject go = new GameObject(name);
		go.AddComponent<SpriteRenderer>();
		go.AddComponent<AudioSource>();
		return go;
	}

	static void Camera()
	{
		// The tag lets Camera.main find this camera.
		Make("Main Camera").AddComponent<Camera>().tag = "MainCamera";
	}

	static void Title()
	{
		Camera();
		Make("play").transform.position = new Vector3(0f, 3f, 0f);
		Make("rateUs");
		Make("moreGames");
		// The check after the scene changes tells whether this object outlived them.
		Make("b.g49 (1)");
		Make("click4");
		// Title runs inside Host's scene build, which holds Awake back until the build returns, so
		// both fields below are set before main_scene wakes.
		main_scene title = Make("main_scene").AddComponent<main_scene>();
		title.close_eyes = Make("close_eyes");
		title.close_eyes1 = Make("close_eyes1");
	}

	static void Show(string when)
	{
		GameObject play = GameObject.Find("play");
		// The banner column stays true once any log began with DorbeVan.ShowAddBanner, since the
		// log is never cleared.
		Console.WriteLine("{0,-22} scene {1,-13} play y {2,-6} banner {3,-5} dressCount {4} SceneNumber {5}",
			when, Host.SceneName, play ? play.transform.position.y.ToString("F2") : "-",
			Host.Logs.Any(l => l.StartsWith("DorbeVan.ShowAddBanner")), GameManager.Instance.dressCount, LoadingScene.SceneNumber);
	}

	static void Main()
	{
		Host.AddScene("title", Title);
		Host.AddScene("LoadingScene", () => Make("loading").AddComponent<LoadingScene>());
		// Eight empty scenes take indices 2 to 9, so dress choice is index 10.
		for (int i = 2; i < 10; i++)
		{
			Host.AddScene("scene " + i);
		}
		Host.AddScene("dress choice", () => { Camera(); Make("click4"); Make("menu").AddComponent<Scene9>(); });

		UnityEngine.SceneManagement.SceneManager.LoadScene(0);
		// This step opens the title at the frame's end and runs Awake; Start waits for the next
		// frame.
		Host.Step();
		Show("title opened");
		for (int s = 1; s <= 6; s++)
		{
			Host.StepSeconds(1f);
			Show("after " + s + " s");
		}
		GameObject.Find("main_scene").GetComponent<main_scene>().btnPlayF();
		Show("Play clicked");
		while (Host.SceneName != "dress choice")
		{
			Host.Step();
			Show("frame");
		}
		Console.WriteLine("kept from the title: " + (GameObject.Find("b.g49 (1)") ? "b.g49 (1)" : "nothing"));
		GameObject.Find("menu").GetComponent<Scene9>().btn2F();
		Host.Step();
		Show("second dress chosen");
	}
}
