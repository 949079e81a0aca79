/*
 * Runs a step-by-step machine scene from one click handler, which picks its branch by the exact
 * name of the clicked object, so the same script can sit on several buttons. Each branch plays
 * sounds and effects, starts iTween moves or spins, and turns off its own collider so that button
 * fires once. Later steps are unlocked by enabling other objects' sprites and colliders, either at
 * once or from iTween completion callbacks sent back to this object. Thread progress reaches the
 * shared GameManager instance after a delay.
 */
using UnityEngine;
using UnityEngine.UI;

public class clickScript : MonoBehaviour
{
	void Start()
	{
		// Every instance sets the main camera to a 3:2 aspect when it starts, so each button
		// carrying this script sets it again.
		Camera.main.aspect = 1.5f;
	}

	/// <summary>
	/// Unity calls this only while the object's collider is enabled, so disabling the BoxCollider
	/// in a branch blocks repeat clicks; an object whose name matches no branch does nothing.
	/// </summary>
	void OnMouseDown()
	{
		if (transform.name == "ON")
		{
			// Hit2 and Hit1 slide along local x over one second; the OFF branch starts the same
			// pair of moves.
			iTween.MoveTo(GameObject.Find("Hit2"), iTween.Hash("x", -2.0f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 1.0f));
			iTween.MoveTo(GameObject.Find("Hit1"), iTween.Hash("x", 10.0f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 1.0f));
			GameObject.Find("machine (3)").GetComponent<AudioSource>().Play();

			GameObject.Find("particle").GetComponent<AudioSource>().Play();

			
			
			GameObject.Find("f").GetComponent<AudioSource>().Play();
			// Hiding this sprite and collider while showing OFF swaps the two buttons in place.
			GetComponent<SpriteRenderer>().enabled = false;
			GetComponent<BoxCollider>().enabled = false;
			GameObject.Find("machine11").GetComponent<Animator>().enabled = true;
			GameObject.Find("OFF").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
		}
		if (transform.name == "OFF")
		{
			GameObject.Find("particle").GetComponent<AudioSource>().Play();
		
			GameObject.Find("f").GetComponent<AudioSource>().Play();
			GameObject.Find("machine (3)").GetComponent<AudioSource>().Stop();
			iTween.MoveTo(GameObject.Find("Hit2"), iTween.Hash("x", -2.0f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 1.0f));
			iTween.MoveTo(GameObject.Find("Hit1"), iTween.Hash("x", 10.0f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 1.0f));
			GetComponent<BoxCollider>().enabled = false;
			iTween.MoveTo(GameObject.Find("next"), iTween.Hash("y", -2.21f, "easetype", iTween.EaseType.easeInOutBounce, "islocal", true, "time", 1.0f));
			GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
		}
		if (transform.name == "OnThreadMachine")
		{
			GameObject.Find("machine sound (1)").GetComponent<AudioSource>().Play();

			GameObject.Find("particle").GetComponent<AudioSource>().Play();
			
			
			GameObject.Find("f").GetComponent<AudioSource>().Play();
		
			GameObject.Find("s1").GetComponent<ParticleSystem>().Play();
			// iTween's RotateBy counts in full turns, so -45 is forty-five clockwise turns at
			// speed 400.
			iTween.RotateBy(GameObject.Find("WHEEL1"), iTween.Hash("z", -45f, "easetype", iTween.EaseType.linear, "speed", 400.0f));
			iTween.RotateBy(GameObject.Find("WHEEL2"), iTween.Hash("z", -45f, "easetype", iTween.EaseType.linear, "speed", 400.0f));
			iTween.RotateBy(GameObject.Find("WHEEL3"), iTween.Hash("z", -45f, "easetype", iTween.EaseType.linear, "speed", 400.0f));
			GetComponent<BoxCollider>().enabled = false;
			iTween.MoveTo(GameObject.Find("Hit2"), iTween.Hash("x", -2.0f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 1.0f));
			// The looping move sends the wool back to its start every four seconds, with no end.
			iTween.MoveTo(GameObject.Find("woolObject"), iTween.Hash("x", 2.95f, "easetype", iTween.EaseType.linear, "islocal", true, "looptype", iTween.LoopType.loop, "time", 4f));
			// Invoke finds threadMaking1 by its name string, so renaming that method leaves this
			// call without a target.
			Invoke("threadMaking1", 2.0f);
			GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
		}
		if (transform.name == "OnConvyrBelt")
		{
			GameObject.Find("particle").GetComponent<AudioSource>().Play();

			GameObject.Find("f").GetComponent<AudioSource>().Play();
			GameObject.Find("s1").GetComponent<ParticleSystem>().Play();
			GameObject.Find("conveyor machine (1)").GetComponent<AudioSource>().Play();
			// The bound 32 is inclusive, covering wheel (0) through wheel (32), 33 objects in all.
			for (int i = 0; i <= 32; i++)
			{
				iTween.RotateBy(GameObject.Find("wheel (" + i + ")"), iTween.Hash("z", -45f, "easetype", iTween.EaseType.linear, "speed", 400.0f));
			}
			GetComponent<BoxCollider>().enabled = false;
			// After the 0.6 second slide, iTween calls ColoringThreads by name on this object, and
			// that call reveals the off control.
			iTween.MoveTo(GameObject.Find("bottom-line"), iTween.Hash("x", -4.03f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 0.6f, "OnComplete", "ColoringThreads", "OnCompleteTarget", gameObject));
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;

		}
		if (transform.name == "OnConvyrBelt2")
		{
			GameObject.Find("particle").GetComponent<AudioSource>().Play();

			GameObject.Find("f").GetComponent<AudioSource>().Play();
			GameObject.Find("s1").GetComponent<ParticleSystem>().Play();
			GameObject.Find("conveyor machine (1)").GetComponent<AudioSource>().Play();
			for (int i = 0; i <= 32; i++)
			{
				iTween.RotateBy(GameObject.Find("wheel (" + i + ")"), iTween.Hash("z", -45f, "easetype", iTween.EaseType.linear, "speed", 400.0f));
			}
			GetComponent<BoxCollider>().enabled = false;
			// Same belt start, but bottom-line moves the other way to 4.6 and finishing calls
			// NextButtonColoringScene.
			iTween.MoveTo(GameObject.Find("bottom-line"), iTween.Hash("x", 4.6f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 0.6f, "OnComplete", "NextButtonColoringScene", "OnCompleteTarget", gameObject));
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = false;

		}
		if (transform.name == "OffConvyrBelt")
		{
			GameObject.Find("conveyor machine (1)").GetComponent<AudioSource>().Stop();
			GameObject.Find("particle").GetComponent<AudioSource>().Play();

			GameObject.Find("f").GetComponent<AudioSource>().Play();
			GameObject.Find("s1").GetComponent<ParticleSystem>().Play();
			GameObject.Find("handOff").GetComponent<SpriteRenderer>().enabled = false;
			GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("GolaWhite1").GetComponent<BoxCollider>().enabled = true;
			// iTween.Stop ends the spins on the 33 wheels that the belt branches started.
			for (int i = 0; i <= 32; i++)
			{
				iTween.Stop(GameObject.Find("wheel (" + i + ")"));

			}
		}
	}
	/// <summary>
	/// Reached by name from the bottom-line tween's OnComplete, so it must keep this exact name.
	/// </summary>
	public void ColoringThreads()
	{
		GameObject.Find("handOff").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("OffConvyrBelt").GetComponent<BoxCollider>().enabled = true;
	}
	/// <summary>
	/// Ends the second belt run by stopping its sound, bouncing the next button down to local y
	/// -2.21 and stopping every wheel.
	/// </summary>
	public void NextButtonColoringScene()
	{
		GameObject.Find("conveyor machine (1)").GetComponent<AudioSource>().Stop();
		GameObject.Find("particle").GetComponent<AudioSource>().Play();
		GameObject.Find("a").GetComponent<AudioSource>().Play();
		GameObject.Find("s1").GetComponent<ParticleSystem>().Play();
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash("y", -2.21f, "easetype", iTween.EaseType.easeInOutBounce, "islocal", true, "time", 1.0f));
		for (int i = 0; i <= 32; i++)
		{
			iTween.Stop(GameObject.Find("wheel (" + i + ")"));

		}
	}
	/// <summary>
	/// Target of the two second Invoke; sets the thread1 flag on the shared GameManager instance.
	/// </summary>
	public void threadMaking1()
	{
		GameManager.Instance.thread1 = true;
	}


	void OnMouseUp()
	{
	}

	void Update()
	{
	}
}
