/*
 * Plays the closing scene. On load it reveals the dress, its dot sprites, the b buttons and the
 * one dress picked by GameManager.Instance.dressCount, then tweens dress and loaded1 to their
 * final scale and position. A coroutine blinks close_eyes in a repeating two second cycle and
 * fires particles and sounds on each blink. Start brings the next button in after a 13 second
 * delay. play sets LoadingScene.SceneNumber to 0 and opens LoadingScene.
 */
using UnityEngine;
using System.Collections;


using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections.Generic;

public class lastScene : MonoBehaviour {
	public GameObject close_eyes;

	public lastScene()
	{
	}

	private void Awake()
	{
		Camera.main.aspect = 1.5f;
		base.StartCoroutine(this.close_eyes_anim());
		GameObject.Find("dress").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("wearedTextures1").GetComponent<SpriteRenderer>().enabled = true;
		// Covers dot (0) through dot (90), 91 objects; any missing name makes Find return null and
		// the GetComponent call throws.
		for (int i = 0; i <= 90; i++)
		{
			GameObject.Find("dot (" + i + ")").GetComponent<SpriteRenderer>().enabled = true;
		}
		// dressCount 0, 1 or 2 shows dress1, dress2 or dress3 on sorting order 8, above the rest;
		// any other value leaves all three hidden.
		if (GameManager.Instance.dressCount == 0)
		{
			GameObject.Find("dress1").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("dress1").GetComponent<SpriteRenderer>().sortingOrder = 8;
		}
		else if (GameManager.Instance.dressCount == 1)
		{
			GameObject.Find("dress2").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("dress2").GetComponent<SpriteRenderer>().sortingOrder = 8;
		}
		else if (GameManager.Instance.dressCount == 2)
		{
			GameObject.Find("dress3").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("dress3").GetComponent<SpriteRenderer>().sortingOrder = 8;
		}
		for (int j = 1; j <= 3; j++)
		{
			GameObject.Find("b" + j).GetComponent<SpriteRenderer>().enabled = true;
		}
		// With speed instead of time, iTween takes the duration from the distance, so the scale
		// runs at 4 units per second while the move at 100 lands almost at once.
		iTween.ScaleTo(GameObject.Find("dress"), iTween.Hash(new object[]
		{
			"x",
			0.6f,
			"y",
			0.6,
			"easetype",
			iTween.EaseType.linear,
			"islocal",
			true,
			"speed",
			4f
		}));
		iTween.MoveTo(GameObject.Find("dress"), iTween.Hash(new object[]
		{
			"x",
			-0.76f,
			"y",
			-0.66f,
			"easetype",
			iTween.EaseType.linear,
			"islocal",
			true,
			"speed",
			100f
		}));
		iTween.ScaleTo(GameObject.Find("loaded1"), iTween.Hash(new object[]
		{
			"x",
			0.49f,
			"y",
			0.4,
			"easetype",
			iTween.EaseType.linear,
			"islocal",
			true,
			"speed",
			4f
		}));
		iTween.MoveTo(GameObject.Find("loaded1"), iTween.Hash(new object[]
		{
			"x",
			-0.77f,
			"y",
			0.54,
			"easetype",
			iTween.EaseType.linear,
			"islocal",
			true,
			"speed",
			100f
		}));
	}

	private void Start()
	{
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash(new object[]
		{
			"y",
			-2.21f,
			"easetype",
			iTween.EaseType.easeInOutBounce,
			"islocal",
			true,
			"time",
			1f,
			"delay",
			13f
		}));
	}

	private void Update()
	{
	}

	public void play()
	{
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		LoadingScene.SceneNumber = 0;
		SceneManager.LoadScene("LoadingScene");
		 // LoadScene only switches scenes later in the frame, so both objects can still be found
		 // and destroyed here.
		 Destroy(GameObject.Find("loaded1"));
		 Destroy(GameObject.Find("dress"));
	}

	/// <summary>
	/// One cycle: after 0.5 s the eyes sprite hides and particlesplay runs 0.1 s later, after 1.5 s
	/// more it shows again, and a fresh coroutine starts the next 2 s cycle.
	/// </summary>
	private IEnumerator close_eyes_anim()
	{
		yield return new WaitForSeconds(0.5f);
		this.close_eyes.GetComponent<SpriteRenderer>().enabled = false;
		Invoke("particlesplay", 0.1f);
		yield return new WaitForSeconds(1.5f);
		this.close_eyes.gameObject.GetComponent<SpriteRenderer>().enabled = true;
		base.StartCoroutine(this.close_eyes_anim());
	}
	/// <summary>
	/// Called by name through Invoke, so renaming it breaks the blink effect without a compile
	/// error.
	/// </summary>
	void particlesplay()
	{
		GameObject.Find("particle").GetComponent<AudioSource>().Play();
		GameObject.Find("f").GetComponent<AudioSource>().Play();
		GameObject.Find("Gud1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Gud2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Gud3").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Gud4").GetComponent<ParticleSystem>().Play();
	}
}
