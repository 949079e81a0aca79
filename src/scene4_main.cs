/*
 * Runs a two-stage fill driven by GameManager.Instance.thread1 and thread2. While thread1 is set,
 * Update grows Image1, then hides it, shows thread1 and pans the camera; that tween's completion
 * sets thread2. Update then grows Image2 to 0.9 and scales gola in, and its completion calls
 * NextWorking to stop the machine sound and bring in the next button. Start clears both flags, so
 * nothing fills until thread1 becomes true.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.SceneManagement; 
using UnityEngine.UI;
using System.Collections.Generic;

public class scene4_main : MonoBehaviour {
	public Button btn4;
	public GameObject close_eyes;

	public scene4_main()
	{
	}

	private void Start()
	{
		Camera.main.aspect = 1.5f;
		GameManager.Instance.thread1 = false;
		GameManager.Instance.thread2 = false;
		base.StartCoroutine(this.close_eyes_anim());
	}

	private void Update()
	{
		Debug.Log("thread1="+GameManager.Instance.thread1);
		if (GameManager.Instance.thread1)
		{
			// At 0.001 per frame a fill from 0 takes 1000 frames, about 17 s at 60 frames per
			// second, so the pace follows the frame rate.
			if (GameObject.Find("Image1").GetComponent<Image>().fillAmount < 1f)
			{
				GameObject.Find("Image1").GetComponent<Image>().fillAmount = GameObject.Find("Image1").GetComponent<Image>().fillAmount + 0.001f;
				if (GameObject.Find("Image1").GetComponent<Image>().fillAmount >= 1f)
				{
					// Clearing thread1 first keeps this block from starting the camera move again
					// on the next frame.
					GameManager.Instance.thread1 = false;
					GameObject.Find("Image1").GetComponent<Image>().enabled = false;
					GameObject.Find("thread1").GetComponent<SpriteRenderer>().enabled = true;
					iTween.MoveTo(GameObject.Find("Main Camera"), iTween.Hash(new object[]
					{
						"x",
						9.46f,
						"easetype",
						iTween.EaseType.linear,
						"islocal",
						true,
						"speed",
						4f,
						"OnComplete",
						"thread2Working",
						"OnCompleteTarget",
						base.gameObject
					}));
				}
			}
		}
		else if (GameManager.Instance.thread2 && GameObject.Find("Image2").GetComponent<Image>().fillAmount < 1f)
		{
			// Image2 steps ten times faster, 0.01 per frame, and ends at 0.9 rather than 1;
			// clearing thread2 makes the gola scale start only once.
			GameObject.Find("Image2").GetComponent<Image>().fillAmount = GameObject.Find("Image2").GetComponent<Image>().fillAmount + 0.01f;
			if (GameObject.Find("Image2").GetComponent<Image>().fillAmount >= 0.9)
			{
				GameManager.Instance.thread2 = false;
				iTween.ScaleTo(GameObject.Find("gola"), iTween.Hash(new object[]
				{
					"x",
					1f,
					"y",
					1f,
					"easetype",
					iTween.EaseType.linear,
					"islocal",
					true,
					"speed",
					0.8f,
					"OnComplete",
					"NextWorking",
					"OnCompleteTarget",
					base.gameObject
				}));
			}
		}
	}

	/// <summary>
	/// Reached only through the camera tween's OnComplete message, so stage two waits for the pan
	/// to finish.
	/// </summary>
	public void thread2Working()
	{
		GameManager.Instance.thread2 = true;
	}

	public void NextWorking()
	{
		GameObject.Find("machine sound (1)").GetComponent<AudioSource>().Stop();
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash(new object[]
		{
			"y",
			-2.21f,
			"easetype",
			iTween.EaseType.easeInOutBounce,
			"islocal",
			true,
			"time",
			1f
		}));
		GameObject.Find("particle").GetComponent<AudioSource>().Play();
		GameObject.Find("f").GetComponent<AudioSource>().Play();
		GameObject.Find("s1").GetComponent<ParticleSystem>().Play();
	}

	public void btn4F()
	{
		Destroy(GameObject.Find("b.g31 (1)"));
		SceneManager.LoadScene("LoadingScene");
		// The static value is set in the same call, before the loading scene appears in a later
		// frame.
		LoadingScene.SceneNumber = 5;
		
	}

	/// <summary>
	/// Blinks the eyes in a 2 s cycle, 0.5 s open and 1.5 s closed, by starting a fresh copy of
	/// itself at the end.
	/// </summary>
	private IEnumerator close_eyes_anim()
	{
		yield return new WaitForSeconds(0.5f);
		this.close_eyes.GetComponent<SpriteRenderer>().enabled = false;
		yield return new WaitForSeconds(1.5f);
		this.close_eyes.gameObject.GetComponent<SpriteRenderer>().enabled = true;
		base.StartCoroutine(this.close_eyes_anim());
	}
	
}
