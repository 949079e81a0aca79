/*
 * Drives the title scene. Start blinks two eye sprites on different timings, calls
 * DorbeVan.ShowAddBanner at the bottom position, drops the play button in and after five seconds
 * sets rateUs and moreGames rocking. func1 pauses the line and wheel tweens and runs the machine
 * sequence in mainWorking; when its line tween ends, iTween calls func2 by name, which resets the
 * cap and stamp sprites and starts againWorking to send the line back. btnPlayF keeps one
 * background object across the load and opens the loading scene with scene number 10.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.SceneManagement; 
using UnityEngine.UI;
using System.Collections.Generic;

public class main_scene : MonoBehaviour {
	public GameObject close_eyes;
    public GameObject close_eyes1;
	public Button btnPlay;
	public Button rateUs1;
	public Button moreFun1;

	public main_scene()
	{
	}
	void Awake(){
		Debug.Log ("inn");
		Camera.main.aspect = 1.5f;


	}
	/// <summary>
	/// Declaring Start as IEnumerator makes Unity run it as a coroutine, so the five second wait
	/// delays only the two rocking tweens below.
	/// </summary>
	private IEnumerator Start()
	{
		base.StartCoroutine(this.close_eyes_anim());
		base.StartCoroutine(this.close_eyes_anim1());
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.kTeldetixAdPositionBottom);
		iTween.MoveTo(GameObject.Find("play"), iTween.Hash(new object[]
		{
			"y",
			-2.35f,
			"speed",

			2f,
			"easetype",
			iTween.EaseType.easeInBounce
		}));
		yield return new WaitForSeconds(5f);
		// pingPong swings the button between its starting angle and -3 degrees on z, back and
		// forth without end.
		iTween.RotateTo(GameObject.Find("rateUs"), iTween.Hash(new object[]
		{
			"z",
			-3f,
			"easetype",
			iTween.EaseType.linear,
			"looptype",
			iTween.LoopType.pingPong,
			"speed",
			100f
		}));
		iTween.RotateTo(GameObject.Find("moreGames"), iTween.Hash(new object[]
		{
			"z",
			-3f,
			"easetype",
			iTween.EaseType.linear,
			"looptype",
			iTween.LoopType.pingPong,
			"speed",
			100f
		}));
	}

	/// <summary>
	/// Freezes the line tween and the listed wheel tweens, then hands off to mainWorking for the
	/// timed machine steps.
	/// </summary>
	public void func1()
	{
		iTween.Pause(GameObject.Find("line"));
		iTween.Pause(GameObject.Find("wheel"));
		iTween.Pause(GameObject.Find("wheel (1)"));
		iTween.Pause(GameObject.Find("wheel (2)"));
		iTween.Pause(GameObject.Find("wheel (3)"));
		iTween.Pause(GameObject.Find("wheel (4)"));
		iTween.Pause(GameObject.Find("wheel (5)"));
		iTween.Pause(GameObject.Find("wheel (6)"));
		iTween.Pause(GameObject.Find("wheel (7)"));
		iTween.Pause(GameObject.Find("wheel (8)"));
		iTween.Pause(GameObject.Find("wheel (9)"));
		iTween.Pause(GameObject.Find("wheel (10)"));
		iTween.Pause(GameObject.Find("wheel (11)"));
		iTween.Pause(GameObject.Find("wheel (12)"));
		iTween.Pause(GameObject.Find("wheel (13)"));
		iTween.Pause(GameObject.Find("wheel (15)"));
		iTween.Pause(GameObject.Find("wheel (16)"));
		iTween.Pause(GameObject.Find("wheel (17)"));
		iTween.Pause(GameObject.Find("wheel (18)"));
		base.StartCoroutine(this.mainWorking());
	}

	/// <summary>
	/// Timeline: after 0.1 s the particles start and machine2 lowers; 3 s later front grows,
	/// machine3 lowers and capb replaces cap; 1 s later stamp appears; 2 s later both machines
	/// rise, particles stop and the line slides to x 7.77.
	/// </summary>
	private IEnumerator mainWorking()
	{
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("coffee_particle").GetComponent<ParticleSystem>().Play();
		iTween.MoveTo(GameObject.Find("machine2"), iTween.Hash(new object[]
		{
			"y",
			1.56f,
			"speed",
			1.3f,
			"easetype",
			iTween.EaseType.linear
		}));
		yield return new WaitForSeconds(3f);
		iTween.ScaleTo(GameObject.Find("front"), iTween.Hash(new object[]
		{
			"y",
			1f,
			"speed",
			1f,
			"easetype",
			iTween.EaseType.linear
		}));
		iTween.MoveTo(GameObject.Find("machine3"), iTween.Hash(new object[]
		{
			"y",
			0.92f,
			"speed",
			1.3f,
			"easetype",
			iTween.EaseType.linear
		}));
		GameObject.Find("capb").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("cap").GetComponent<SpriteRenderer>().enabled = false;
		yield return new WaitForSeconds(1f);
		GameObject.Find("stamp").GetComponent<SpriteRenderer>().enabled = true;
		yield return new WaitForSeconds(2f);
		iTween.MoveTo(GameObject.Find("machine2"), iTween.Hash(new object[]
		{
			"y",
			2.5f,
			"speed",
			1.3f,
			"easetype",
			iTween.EaseType.linear
		}));
		iTween.MoveTo(GameObject.Find("machine3"), iTween.Hash(new object[]
		{
			"y",
			2.63f,
			"speed",
			1.3f,
			"easetype",
			iTween.EaseType.linear
		}));
		GameObject.Find("coffee_particle").GetComponent<ParticleSystem>().Stop();
		// OnCompleteTarget sends the func2 message to this object rather than to line, which is
		// where func2 is defined.
		iTween.MoveTo(GameObject.Find("line"), iTween.Hash(new object[]
		{
			"x",
			7.77f,
			"speed",
			5f,
			"easetype",
			iTween.EaseType.linear,
			"islocal",
			true,
			"OnComplete",
			"func2",
			"OnCompleteTarget",
			base.gameObject
		}));
		GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
	}

	/// <summary>
	/// Reverses the look set in mainWorking: front scales to 0.67 on y, cap replaces capb and stamp
	/// hides, then the line is sent back.
	/// </summary>
	public void func2()
	{
		iTween.ScaleTo(GameObject.Find("front"), iTween.Hash(new object[]
		{
			"y",
			0.67f,
			"speed",
			6f,
			"easetype",
			iTween.EaseType.linear
		}));
		GameObject.Find("capb").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("cap").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("stamp").GetComponent<SpriteRenderer>().enabled = false;
		base.StartCoroutine(this.againWorking());
	}

	private IEnumerator againWorking()
	{
		yield return new WaitForSeconds(0.1f);
		// Speed 5000 makes the return to local x -8 nearly instant; completion sends a func3
		// message to this object.
		iTween.MoveTo(GameObject.Find("line"), iTween.Hash(new object[]
		{
			"x",
			-8f,
			"speed",
			5000f,
			"easetype",
			iTween.EaseType.linear,
			"islocal",
			true,
			"OnComplete",
			"func3",
			"OnCompleteTarget",
			base.gameObject
		}));
	}

	private void Update()
	{
	}

	/// <summary>
	/// Hides the sprite after 0.5 s and shows it after 1.5 s more, then restarts, so one cycle is 2
	/// s; close_eyes_anim1 runs a 2.2 s cycle, so the two eyes drift out of step.
	/// </summary>
	private IEnumerator close_eyes_anim()
	{
		yield return new WaitForSeconds(0.5f);
		this.close_eyes.GetComponent<SpriteRenderer>().enabled = false;
		yield return new WaitForSeconds(1.5f);
		this.close_eyes.gameObject.GetComponent<SpriteRenderer>().enabled = true;
		base.StartCoroutine(this.close_eyes_anim());
	}

    private IEnumerator close_eyes_anim1()
    {
        yield return new WaitForSeconds(0.2f);
        this.close_eyes1.GetComponent<SpriteRenderer>().enabled = false;
        yield return new WaitForSeconds(2f);
        this.close_eyes1.gameObject.GetComponent<SpriteRenderer>().enabled = true;
        base.StartCoroutine(this.close_eyes_anim1());
    }
    public void btnPlayF()
    {
		// SceneNumber is a static field, so the value set here is still there after the scene
		// changes.
		DontDestroyOnLoad(GameObject.Find("b.g49 (1)"));
		LoadingScene.SceneNumber = 10;
		SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);
		GameObject.Find("click4").GetComponent<AudioSource>().Play();
	}
	/// <summary>
	/// Opens an external store page through Application.OpenURL.
	/// </summary>
	public void rateUs(){

		Application.OpenURL("https://play.google.com/store/apps/details?id=com.obtanor.tailor.clothes.girls.games");
	}
	/// <summary>
	/// Opens an external store listing through Application.OpenURL.
	/// </summary>
	public void moreFun(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.obtanor");
	}
}
