/*
 * Start tints the palette buttons Button0–Button7 from the Color array and brings colorButton in.
 * ColorButton opens the colour panel. buttonClick colours the dress and brings Ok in, and tapping
 * Ok closes that panel and brings textureButton in. textureButton and buttonClickTextures do the
 * same for textures with Ok2, whose tap brings nextButton down. nextButton1 keeps dress and
 * wearedTextures1 across the load of LoadingScene with SceneNumber 9, and hides them and the dots.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


/// <summary>
/// Colour and texture scene: the palette buttons colour the dress, the texture buttons set its
/// texture, and the panels slide in and out.
/// </summary>
public class textureAndColoring : MonoBehaviour 
{
	/// <summary>
	/// Start reads indices 0 to 7, so the array needs at least eight entries or Start throws
	/// IndexOutOfRangeException.
	/// </summary>
	public Color32[] Color;
	public GameObject[] buttons;

	void Start () 
	{
		Camera.main.aspect = 1.5f;

		for (int i = 0; i <= 7; i++) 
		{
			GameObject.Find ("Button"+i).GetComponent<Button> ().image.color = Color [i];

		}

		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		// With no islocal key, iTween treats x -3.22 as a world position.
		iTween.MoveTo (GameObject.Find ("colorButton"),iTween.Hash("x",-3.22,"easetype",iTween.EaseType.easeInOutBounce,"time",0.7f));

	}

	/// <summary>
	/// colorIndex 0–7 picks ButtonN, whose colour Start set from Color[N]; for example, 3 gives the
	/// dress Color[3]. Any other value only plays the click and slides Ok in.
	/// </summary>
	public void buttonClick(int colorIndex)
	{
		Debug.Log ("inn");
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();

		// Ok slides in on every call, even for an index outside 0–7.
		iTween.MoveTo (GameObject.Find ("Ok"),iTween.Hash("x",-3.13,"easetype",iTween.EaseType.easeInOutBounce,"time",0.7f));

		switch (colorIndex) 
		{
		case 0: 

			Debug.Log ("0");	

			GameObject.Find("dress").GetComponent<SpriteRenderer>().color = GameObject.Find ("Button0").GetComponent<Button> ().image.color;

			Invoke ("particlesplay", .1f);

			break;

		case 1: 

			Debug.Log ("1");	

			GameObject.Find("dress").GetComponent<SpriteRenderer>().color = GameObject.Find ("Button1").GetComponent<Button> ().image.color;
	
			Invoke ("particlesplay", .1f);
	
			break;

		case 2: 

			Debug.Log ("2");	

			GameObject.Find("dress").GetComponent<SpriteRenderer>().color = GameObject.Find ("Button2").GetComponent<Button> ().image.color;
				
			Invoke ("particlesplay", .1f);

			break;

		case 3: 

			Debug.Log ("3");	

			GameObject.Find("dress").GetComponent<SpriteRenderer>().color = GameObject.Find ("Button3").GetComponent<Button> ().image.color;
		
			Invoke ("particlesplay", .1f);
	
			break;

		case 4:


			GameObject.Find("dress").GetComponent<SpriteRenderer>().color = GameObject.Find ("Button4").GetComponent<Button> ().image.color;

			Invoke ("particlesplay", .1f);

			break;

		case 5:

		
			GameObject.Find("dress").GetComponent<SpriteRenderer>().color = GameObject.Find ("Button5").GetComponent<Button> ().image.color;

			Invoke ("particlesplay", .1f);

			break;

		case 6:

			GameObject.Find("dress").GetComponent<SpriteRenderer>().color = GameObject.Find ("Button6").GetComponent<Button> ().image.color;

			Invoke ("particlesplay", .1f);

			break;

		case 7:

		
			GameObject.Find("dress").GetComponent<SpriteRenderer>().color = GameObject.Find ("Button7").GetComponent<Button> ().image.color;

			Invoke ("particlesplay", .1f);

			break;

		default:

			break;
		}
	}

	/// <summary>
	/// Numbers 1 to 4 place the texture overlay at y -0.88 and 5 places it at -1.39. The 0.007 s
	/// time makes each move all but instant. Any other number only plays the click and brings Ok2
	/// in.
	/// </summary>
	public void buttonClickTextures(int textureNumber)
	{
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("Ok2"),iTween.Hash("x",-3.13,"easetype",iTween.EaseType.easeInOutBounce,"time",0.7f,"isclocal",true));

		switch (textureNumber) 
		{
		case 1: 

			iTween.MoveTo (GameObject.Find ("wearedTextures1"),iTween.Hash("y",-0.88,"easetype",iTween.EaseType.linear,"time",0.007f,"isclocal",true));
			// The overlay takes the sprite shown on the matching texture button.
			GameObject.Find ("wearedTextures1").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("ButtonTexture1").GetComponent<Button> ().image.sprite;
		
			break;

		case 2: 

			iTween.MoveTo (GameObject.Find ("wearedTextures1"),iTween.Hash("y",-0.88,"easetype",iTween.EaseType.linear,"time",0.007f,"isclocal",true));
			GameObject.Find ("wearedTextures1").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("ButtonTexture2").GetComponent<Button> ().image.sprite;

			break;

		case 3: 

			iTween.MoveTo (GameObject.Find ("wearedTextures1"),iTween.Hash("y",-0.88,"easetype",iTween.EaseType.linear,"time",0.007f,"isclocal",true));
			GameObject.Find ("wearedTextures1").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("ButtonTexture3").GetComponent<Button> ().image.sprite;		

			break;

		case 4: 

			iTween.MoveTo (GameObject.Find ("wearedTextures1"),iTween.Hash("y",-0.88,"easetype",iTween.EaseType.linear,"time",0.007f,"isclocal",true));
			GameObject.Find ("wearedTextures1").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("ButtonTexture4").GetComponent<Button> ().image.sprite;
		
			break;

		case 5:


			iTween.MoveTo (GameObject.Find ("wearedTextures1"),iTween.Hash("y",-1.39,"easetype",iTween.EaseType.linear,"time",0.007f,"isclocal",true));
			GameObject.Find ("wearedTextures1").GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("ButtonTexture5").GetComponent<Button> ().image.sprite;

			break;
		default:

			break;
		}
	}

	public void ColorButton()
	{
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();

		iTween.MoveTo (GameObject.Find ("Scroll View"), iTween.Hash ("x", 4.27, "easetype", iTween.EaseType.linear, "time", .7f));
		Invoke ("particlesplay", .5f);
		iTween.MoveTo (GameObject.Find ("colorButton"),iTween.Hash("x",-6.22,"easetype",iTween.EaseType.easeInOutBounce,"time",0.7f));

	}

	public void textureButton()
	{
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();

		iTween.MoveTo (GameObject.Find ("Scroll View2"), iTween.Hash ("x", 4.27, "easetype", iTween.EaseType.linear, "time", .7f));
		// The particle burst is delayed 0.5 s, near the end of the 0.7 s panel slide.
		Invoke ("particlesplay", .5f);
		iTween.MoveTo (GameObject.Find ("textureButton"),iTween.Hash("x",-6.22,"easetype",iTween.EaseType.easeInOutBounce,"time",0.7f));
	}

	void particlesplay()
	{

		GameObject.Find ("particle").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("f").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("Gud1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Gud2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Gud3").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Gud4").GetComponent<ParticleSystem> ().Play ();
	}


	/// <summary>
	/// OnMouseDown fires only on an object with a collider; Ok and Ok2 are told apart by their
	/// names.
	/// </summary>
	void OnMouseDown()
	{
		if (gameObject.transform.name == "Ok") 
		{
			GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
			iTween.MoveTo (GameObject.Find ("Scroll View"), iTween.Hash ("x", 6.27, "easetype", iTween.EaseType.linear, "time", .7f));

			iTween.MoveTo (GameObject.Find ("Ok"),iTween.Hash("x",-6.29,"easetype",iTween.EaseType.easeInOutBounce,"time",0.7f));
			iTween.MoveTo (GameObject.Find ("textureButton"),iTween.Hash("x",-3.22,"easetype",iTween.EaseType.easeInOutBounce,"time",0.7f));

			// Disabling its own collider means Ok answers only the first tap.
			this.gameObject.GetComponent<BoxCollider> ().enabled = false;

			Invoke ("particlesplay", .1f);
		}
		if (this.gameObject.transform.name == "Ok2") 
		{
			GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
			iTween.MoveTo (GameObject.Find ("Scroll View2"), iTween.Hash ("x", 6.27, "easetype", iTween.EaseType.linear, "time", .7f));

			iTween.MoveTo (GameObject.Find ("Ok2"),iTween.Hash("x",-6.29,"easetype",iTween.EaseType.easeInOutBounce,"time",0.7f));
			// Closing the texture panel brings nextButton down to y 0.07 instead of sliding in
			// another panel button.
			iTween.MoveTo (GameObject.Find ("nextButton"),iTween.Hash("y",0.07,"easetype",iTween.EaseType.easeInOutBounce,"time",1f));


			this.gameObject.GetComponent<BoxCollider> ().enabled = false;

			Invoke ("particlesplay", .1f);
		}
	}


	void OnMouseUp()
	{

	}


	public void nextButton1()
	{
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		// SceneNumber is set before the load starts; the load completes at frame end, so the Find
		// calls below still reach this scene's objects.
		LoadingScene.SceneNumber = 9;
		SceneManager.LoadScene ("LoadingScene");

		// DontDestroyOnLoad acts on root objects, so dress and wearedTextures1 are each marked.
		// Their renderers are then switched off so both are carried along hidden.
		DontDestroyOnLoad (GameObject.Find ("dress"));
		DontDestroyOnLoad (GameObject.Find ("wearedTextures1"));

		GameObject.Find ("dress").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find ("wearedTextures1").GetComponent<SpriteRenderer>().enabled = false;

		// Hides 91 objects, named dot (0) to dot (90); any missing name makes Find return null and
		// this line throws.
		for (int i = 0; i <= 90; i++) 
		{
			GameObject.Find ("dot ("+i+")").GetComponent<SpriteRenderer>().enabled = false;
		}


	}


	void Update ()
	{

	}
}
