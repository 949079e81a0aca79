using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is one static host, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the engine's part: build indexes 0 to 12 are empty scenes named by their index,
/// "LoadingScene" holds LoadingScene, and the scene under test, with a main camera, opens first.
/// </summary>
static class Play
{
	public static void Open(Action build)
	{
		Host.Reset();
		for (int i = 0; i <= 12; i++)
		{
			Host.AddScene(i.ToString());
		}
		Host.AddScene("LoadingScene", () => new GameObject("loading").AddComponent<LoadingScene>());
		Host.AddScene("test", () => { Make("Main Camera").AddComponent<Camera>().tag = "MainCamera"; build(); });
		UnityEngine.SceneManagement.SceneManager.LoadScene("test");
		Host.Step();
	}

	/// <summary>
	/// An object with the components that the scripts look up; a collider only where asked, as
	/// two overlapping colliders trigger each other.
	/// </summary>
	public static GameObject Make(string name, float x = 0f, float y = 0f, bool collider = false, string tag = "Untagged")
	{
		GameObject go = new GameObject(name);
		go.tag = tag;
		go.transform.position = new Vector3(x, y, 0f);
		go.AddComponent<SpriteRenderer>();
		go.AddComponent<AudioSource>();
		go.AddComponent<ParticleSystem>();
		go.AddComponent<Animator>();
		go.AddComponent<Rigidbody>();
		go.AddComponent<Image>();
		go.AddComponent<Button>();
		if (collider)
		{
			go.AddComponent<BoxCollider>();
		}
		return go;
	}

	public static void Make(params string[] names)
	{
		foreach (string name in names)
		{
			Make(name);
		}
	}

	public static GameObject Find(string name) { return GameObject.Find(name); }

	public static SpriteRenderer Sprite(string name) { return GameObject.Find(name).GetComponent<SpriteRenderer>(); }

	/// <summary>
	/// Presses the piece, drags it onto the zone, holds it there for a moment, then lets go.
	/// </summary>
	public static void DragOnto(string piece, string zone)
	{
		Host.Press(Find(piece));
		Host.DragTo(Find(piece), Find(zone).transform.position);
		Host.StepSeconds(0.3f);
		Host.Release(Find(piece));
	}

	/// <summary>
	/// After the click the loading scene opens at the end of the frame and asks for its scene in
	/// its Start; the next frame opens that one.
	/// </summary>
	public static void Reaches(int scene, Action click)
	{
		Assert.Empty(Host.Errors);
		click();
		Host.Step(2);
		Assert.Equal(scene.ToString(), Host.SceneName);
	}
}
