/*
 * Drives the truck while truckNext is held down. A press resumes and spins the two wheel tweens,
 * starts the engine sound and pans the main camera toward local x 38. A release pauses them again,
 * plays effects and turns truckNext's Animator back on. When the camera reaches x 38, iTween calls
 * NextButton to bounce truckNext and the next button into place, and btnPlayF opens the loading
 * scene with scene number 3.
 */
using UnityEngine;

using UnityEngine.SceneManagement; 
using UnityEngine.UI;

public class scene2 : MonoBehaviour {
	public scene2()
	{
	}

	private void Start()
	{
		Camera.main.aspect = 1.5f;
	}

	private void OnMouseDown()
	{
		// Reacts only on the object named truckNext, so the script does nothing on any other
		// collider it sits on.
		if (base.gameObject.transform.name == "truckNext")
		{
			
			iTween.Resume(GameObject.Find("wheelTruck"));
			iTween.Resume(GameObject.Find("wheelTruck2"));
			// Each press adds a -45 degree spin at 400 degrees per second; the Resume calls above
			// restart wheel tweens paused by the last release.
			iTween.RotateBy(GameObject.Find("wheelTruck"), iTween.Hash(new object[]
			{
				"z",
				-45f,
				"easetype",
				iTween.EaseType.linear,
				"speed",
				400f
			}));
			iTween.RotateBy(GameObject.Find("wheelTruck2"), iTween.Hash(new object[]
			{
				"z",
				-45f,
				"easetype",
				iTween.EaseType.linear,
				"speed",
				400f
			}));
			GameObject.Find("truck moving (1)").GetComponent<AudioSource>().Play();
			iTween.Resume(GameObject.Find("Main Camera"));
			// The target x is absolute, so the camera stops at 38 however many presses it takes,
			// and arriving sends NextButton to this object.
			iTween.MoveTo(GameObject.Find("Main Camera"), iTween.Hash(new object[]
			{
				"x",
				38f,
				"easetype",
				iTween.EaseType.linear,
				"islocal",
				true,
				"speed",
				4f,
				"OnComplete",
				"NextButton",
				"OnCompleteTarget",
				base.gameObject
			}));
			// The Animator stays off while the truck is held, and OnMouseUp turns it back on.
			base.gameObject.GetComponent<Animator>().enabled = false;
		}
	}

	private void OnMouseUp()
	{
		if (base.gameObject.transform.name == "truckNext")
		{
			iTween.Pause(GameObject.Find("Main Camera"));
			iTween.Pause(GameObject.Find("wheelTruck"));
			iTween.Pause(GameObject.Find("wheelTruck2"));
			GameObject.Find("click").GetComponent<AudioSource>().Play();
			GameObject.Find("sparkle11").GetComponent<AudioSource>().Play();
			GameObject.Find("s1").GetComponent<ParticleSystem>().Play();
			GameObject.Find("truck moving (1)").GetComponent<AudioSource>().Stop();
			base.gameObject.GetComponent<Animator>().enabled = true;
		}
	}

	public void NextButton()
	{
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		GameObject.Find("sparkle11").GetComponent<AudioSource>().Play();
		GameObject.Find("s1").GetComponent<ParticleSystem>().Play();
		iTween.MoveTo(GameObject.Find("truckNext"), iTween.Hash(new object[]
		{
			"x",
			22.21f,
			"easetype",
			iTween.EaseType.easeInOutBounce,
			"islocal",
			true,
			"time",
			1f
		}));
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
	}

	public void btnPlayF()
	{
		LoadingScene.SceneNumber = 3;
		SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);
		GameObject.Find("s1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("click4").GetComponent<AudioSource>().Play();
	}

	private void Update()
	{
	}
}
