/*
 * Runs a dressing step in which every tapped object carries this same script and branches on its
 * own name or tag. btn1 and btn2 slide grids of choices in. A "buttons"-tagged choice copies its
 * sprite onto b1–b3. A Ties choice finishes the look by parenting those pieces, plus the dress
 * picked by GameManager.Instance.dressCount, under loaded1. Separately, Update fills one of three
 * meter images while a GameManager flag is set, and the iTween completion callbacks then unlock
 * b2, b3 or btn2. play() keeps loaded1 alive across the scene load and moves on through
 * LoadingScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;   

public class scene8 : MonoBehaviour 
{
	public GameObject[] buttonsClothes;
	public GameObject[] buttonsDragAble;



	/// <summary>
	/// Parents wearedTextures1 to dress so that later moves of the dress carry it along.
	/// GameObject.Find returns null for a missing or inactive object, so both must be active here
	/// or this line throws.
	/// </summary>
	private void Awake()
	{     
		GameObject.Find ("wearedTextures1").transform.parent = GameObject.Find ("dress").transform;
	}

	void Start ()
	{
		Camera.main.aspect = 1.5f;

		// Only dressCount 0, 1 and 2 show a dress; any other value leaves all three hidden.
		if (GameManager.Instance.dressCount == 0) 
		{
			GameObject.Find ("dress1").GetComponent<SpriteRenderer> ().enabled = true;


		}
		else if (GameManager.Instance.dressCount == 1) 
		{
			GameObject.Find ("dress2").GetComponent<SpriteRenderer> ().enabled = true;

		}
		else if (GameManager.Instance.dressCount == 2) 
		{
			GameObject.Find ("dress3").GetComponent<SpriteRenderer> ().enabled = true;
		}
	}


	void OnMouseDown()
	{
		// The checks below are separate ifs, so an object whose name and tag both match runs each
		// matching block in turn.
		if (gameObject.transform.name == "btn1") 
		{		

			// Disabling the collider stops further OnMouseDown calls on this button, so grid1 is
			// slid in only once from here.
			gameObject.GetComponent<Animator> ().enabled = false;
			gameObject.GetComponent<BoxCollider> ().enabled = false;



			GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("sparkle11").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("s1").GetComponent<ParticleSystem> ().Play ();

			// With "speed", iTween moves at a fixed rate rather than over a fixed time. The 4.64
			// here is the local x that grid1 holds while its choices are shown.
			iTween.MoveTo (GameObject.Find ("grid1"), iTween.Hash ("x", 4.64f,"easetype",iTween.EaseType.linear,"islocal",true,"speed",4.0f));

		}

		if (this.gameObject.transform.tag == "buttons")
		{

			GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("sparkle11").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("s1").GetComponent<ParticleSystem> ().Play ();

			for (int i = 1; i <= 3; i++) 
			{
				// b1, b2 and b3 all take the tapped button's sprite, so a later pick replaces an
				// earlier one.
				GameObject.Find ("b"+i).GetComponent<SpriteRenderer> ().sprite = this.gameObject.GetComponent<SpriteRenderer> ().sprite;

			}
				iTween.MoveTo (GameObject.Find ("grid1"), iTween.Hash ("x", 6.63f,"easetype",iTween.EaseType.linear,"islocal",true,"speed",4.0f));
				iTween.MoveTo (GameObject.Find ("grid1Button"), iTween.Hash ("x", 4.7f,"easetype",iTween.EaseType.linear,"islocal",true,"speed",4.0f));

		}



		if (gameObject.transform.name == "btn2") 
		{		
			gameObject.GetComponent<Animator> ().enabled = false;
			gameObject.GetComponent<BoxCollider> ().enabled = false;

			GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("sparkle11").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("s1").GetComponent<ParticleSystem> ().Play ();

			// grid1Button moves off to 7.70 while grid2 takes the 4.64 slot grid1 used, which
			// swaps the set of choices on show.
			iTween.MoveTo (GameObject.Find ("grid1Button"), iTween.Hash ("x", 7.70f,"easetype",iTween.EaseType.linear,"islocal",true,"speed",4.0f));
			iTween.MoveTo (GameObject.Find ("grid2"), iTween.Hash ("x", 4.64f,"easetype",iTween.EaseType.linear,"islocal",true,"speed",4.0f));

		}




		if (this.gameObject.transform.tag == "Ties")
		{	
			GameObject.Find ("tieWeared").GetComponent<SpriteRenderer> ().sprite = this.gameObject.GetComponent<SpriteRenderer> ().sprite;
			GameObject.Find ("tieWeared").GetComponent<SpriteRenderer> ().enabled = true;

			iTween.MoveTo (GameObject.Find("grid2"), iTween.Hash("x",12.72f,"easetype",iTween.EaseType.linear,"islocal",true,"speed",4.0f));
			GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("sparkle11").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("s1").GetComponent<ParticleSystem> ().Play ();

			// Drops next to local y -2.21 with a bounce over one second once a tie has been
			// picked.
			iTween.MoveTo( GameObject.Find("next"), iTween.Hash( "y", -2.21f,"easetype",iTween.EaseType.easeInOutBounce,"islocal",true,"time",1f));

			for (int i = 1; i <= 3; i++) 
			{
				// Gathering the pieces under loaded1 lets play() keep them all with a single
				// DontDestroyOnLoad call on loaded1.
				GameObject.Find ("b"+i).transform.parent =GameObject.Find ("loaded1").transform;

			}
			if (GameManager.Instance.dressCount == 0) {

				GameObject.Find ("dress1").transform.parent =GameObject.Find ("loaded1").transform;

			} 
			else if (GameManager.Instance.dressCount == 1) 
			{

				GameObject.Find ("dress2").transform.parent =GameObject.Find ("loaded1").transform;
			} 
			else if (GameManager.Instance.dressCount == 2) 
			{

				GameObject.Find ("dress3").transform.parent =GameObject.Find ("loaded1").transform;
			}
		}



	}
		

	public void play()
	{

		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		LoadingScene.SceneNumber = 11;
		// A non-additive load finishes only at the end of the frame, so the Find calls below still
		// reach this scene's objects.
		SceneManager.LoadScene ("LoadingScene");

		// DontDestroyOnLoad works on root objects, so loaded1 must sit at the scene root; its
		// children (b1–b3 and the chosen dress) travel with it.
		DontDestroyOnLoad (GameObject.Find ("loaded1"));
		Destroy (GameObject.Find ("b.g49 (1)"));

		if (GameManager.Instance.dressCount == 0) 
		{
			// The kept pieces are hidden rather than destroyed, so they persist invisibly under
			// loaded1.
			GameObject.Find ("dress1").GetComponent<SpriteRenderer> ().enabled = false;


		}
		else if (GameManager.Instance.dressCount == 1) 
		{
			GameObject.Find ("dress2").GetComponent<SpriteRenderer> ().enabled = false;

		}
		else if (GameManager.Instance.dressCount == 2) 
		{
			GameObject.Find ("dress3").GetComponent<SpriteRenderer> ().enabled = false;
		}
			


		for (int i = 1; i <= 3; i++) 
		{
			GameObject.Find ("b"+i).GetComponent<SpriteRenderer> ().enabled = false;

		}



	}



	void Update ()
	{

		// Only the first set flag among used1, used2 and used3 advances in a given frame; the next
		// one is handled after that flag clears.
		if (GameManager.Instance.used1) 
		{

			if (GameObject.Find ("Image1").GetComponent<Image>().fillAmount < 1) 
			{
			

				// Adds 0.0009 per frame, so the fill speed follows the frame rate. Starting from
				// 0, the image needs about 1112 frames to reach 1, roughly 18.5 s at 60 fps.
				// Image.fillAmount is clamped to 0–1, so the >= 1 test is met when the image is
				// full.
				GameObject.Find ("Image1").GetComponent<Image>().fillAmount = GameObject.Find ("Image1").GetComponent<Image>().fillAmount + 0.0009f;
					


				if (GameObject.Find ("Image1").GetComponent<Image>().fillAmount>=1) 
				{
					// Clearing the flag ends this branch, so the completion work below runs once.
					GameManager.Instance.used1 = false;

					Invoke ("particlesplay", .1f);
						
					
					// iTween calls functionComplete1 by name on this object when bg reaches scale
					// 1; renaming that method silently breaks the unlock of b2.
					iTween.ScaleTo (GameObject.Find ("bg"), iTween.Hash("x",1,"y",1.00f,"easetype",iTween.EaseType.linear,"islocal",true,"speed",1.0f,"OnComplete" , "functionComplete1" , "OnCompleteTarget" , this.gameObject));
					iTween.ScaleTo (GameObject.Find ("Image1"), iTween.Hash("y",0.01f,"easetype",iTween.EaseType.linear,"islocal",true,"speed",10.0f));
				}
			}
		}
		else if (GameManager.Instance.used2) 
		{
			

			if (GameObject.Find ("Image2").GetComponent<Image>().fillAmount < 1) 
			{
		

				GameObject.Find ("Image2").GetComponent<Image>().fillAmount = GameObject.Find ("Image2").GetComponent<Image>().fillAmount + 0.0009f;
						

				if (GameObject.Find ("Image2").GetComponent<Image>().fillAmount>=1) 
				{
					GameManager.Instance.used2 = false;
						
					Invoke ("particlesplay", .1f);
						


					iTween.ScaleTo (GameObject.Find ("bg"), iTween.Hash("x",1,"y",1.00f,"easetype",iTween.EaseType.linear,"islocal",true,"speed",1.0f,"OnComplete" , "functionComplete2" , "OnCompleteTarget" , this.gameObject));
					iTween.ScaleTo (GameObject.Find ("Image2"), iTween.Hash("y",0.01f,"easetype",iTween.EaseType.linear,"islocal",true,"speed",10.0f));
				}
			}
		}
		else if (GameManager.Instance.used3) 
		{
		

			if (GameObject.Find ("Image3").GetComponent<Image>().fillAmount < 1) 
			{


				GameObject.Find ("Image3").GetComponent<Image>().fillAmount = GameObject.Find ("Image3").GetComponent<Image>().fillAmount + 0.0009f;

				if (GameObject.Find ("Image3").GetComponent<Image>().fillAmount>=1) 
				{
					GameManager.Instance.used3 = false;

					Invoke ("particlesplay", .1f);


					iTween.ScaleTo (GameObject.Find ("bg"), iTween.Hash("x",1,"y",1.00f,"easetype",iTween.EaseType.linear,"islocal",true,"speed",1.0f,"OnComplete" , "functionComplete3" , "OnCompleteTarget" , this.gameObject));
					iTween.ScaleTo (GameObject.Find ("Image3"), iTween.Hash("y",0.01f,"easetype",iTween.EaseType.linear,"islocal",true,"speed",10.0f));
				}
			}
		}
	}

	/// <summary>
	/// Callback for the first meter: it makes b2 animate and accept taps again, then repeats the
	/// particle burst already fired when the fill ended.
	/// </summary>
	public void functionComplete1()
	{

		GameObject.Find ("b2").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("b2").GetComponent<BoxCollider> ().enabled = true;

		Invoke ("particlesplay", .1f);
	}
	/// <summary>
	/// Callback for the second meter; it unlocks b3 the same way.
	/// </summary>
	public void functionComplete2()
	{
		GameObject.Find ("b3").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("b3").GetComponent<BoxCollider> ().enabled = true;

		Invoke ("particlesplay", .1f);


	}

	/// <summary>
	/// Callback for the third meter; it unlocks btn2, whose tap brings grid2 in.
	/// </summary>
	public void functionComplete3()
	{
		GameObject.Find ("btn2").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("btn2").GetComponent<BoxCollider> ().enabled = true;

		Invoke ("particlesplay", .1f);
	}
		

	/// <summary>
	/// Called by name through Invoke, so the name must not change. It plays two sounds and four
	/// particle systems, each found by name.
	/// </summary>
	void particlesplay()
	{
		GameObject.Find ("particle").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("f").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("Gud1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Gud2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Gud3").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Gud4").GetComponent<ParticleSystem> ().Play ();
	}

}
