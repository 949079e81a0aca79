/*
 * Runs a chain of scripted scene steps from trigger contacts. The single OnTriggerEnter coroutine
 * checks the name of the object this script sits on, and often the name or tag of the entering
 * collider, to pick a branch, so one component serves several trigger objects: front, machine11,
 * redCollider, coloredGolaCollider, needle and ButtonCollider. Each branch turns off the entrant's
 * collider or Drag component so it does not fire again, then starts iTween moves whose OnComplete
 * names a public method below, with this object as the target. Those callbacks enable the
 * colliders and hint sprites for the next step, so the steps unlock one after another. Counters
 * and flags live in GameManager.Instance, and other scene objects are located by name through
 * GameObject.Find.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Start and Update are empty, so all behaviour comes from the trigger coroutine and from the
/// iTween and Invoke callbacks it schedules.
/// </summary>
public class collider1 : MonoBehaviour
{

	// Use this for initialization
	void Start()
	{

	}
	/// <summary>
	/// Returning IEnumerator makes Unity run this handler as a coroutine, so the WaitForSeconds
	/// pauses spread a branch over several frames. A second trigger entry during those pauses
	/// starts another coroutine that runs alongside the first.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider col)
	{

		// Any entering collider is accepted here, and its BoxCollider and Animator are used
		// without checks, so the entrant is expected to carry both.
		if (gameObject.transform.name == "front")
		{
			yield return new WaitForSeconds(0.1f);
			Debug.Log("enter");
			// Turning the collider off first keeps the entrant from firing this or other triggers
			// again during the pauses below.
			col.gameObject.GetComponent<BoxCollider>().enabled = false;

			col.gameObject.GetComponent<Animator>().enabled = false;
			GameObject.Find("particle").GetComponent<AudioSource>().Play();
			GameObject.Find("f").GetComponent<AudioSource>().Play();

			GameObject.Find("s1").GetComponent<ParticleSystem>().Play();

			yield return new WaitForSeconds(0.1f);

			// Destroy takes effect at the end of the frame, and the pause after it lets that
			// happen before the scripted move starts.
			Destroy(col.gameObject.GetComponent<Drag>());
			yield return new WaitForSeconds(0.1f);
			// Only sheepPlaced1 and sheepPlaced2 get a follow-up move; any other entrant ends
			// after the effects. With islocal true the x and y targets are in parent space, and
			// speed rather than time sets how long the move lasts.
			if (col.gameObject.transform.name == "sheepPlaced1")
			{
				Debug.Log("enter11");

				// When this move ends, iTween sends f11 to this object.
				iTween.MoveTo(col.gameObject, iTween.Hash("x", 9.69f, "y", 0.15f, "easetype", iTween.EaseType.linear, "islocal", true, "speed", 4f, "OnComplete", "f11", "OnCompleteTarget", gameObject));

			}
			if (col.gameObject.transform.name == "sheepPlaced2")
			{
				Debug.Log("enter11");
				// A kinematic body is not moved by physics forces, so only the tween below moves
				// things here; f22 finishes the loading when it completes.
				GameObject.Find("front").GetComponent<Rigidbody>().isKinematic = true;
				iTween.MoveTo(GameObject.Find("sheepPlaced2"), iTween.Hash("x", 7.55f, "y", 0.15f, "easetype", iTween.EaseType.linear, "islocal", true, "speed", 6f, "OnComplete", "f22", "OnCompleteTarget", gameObject));

			}
		}
		// Counts each wool piece that reaches machine11. The collider goes off before the pause,
		// so each piece is counted once.
		if (gameObject.transform.name == "machine11" && col.gameObject.transform.tag == "wool")
		{
			Debug.Log("enter11");

			col.gameObject.GetComponent<BoxCollider>().enabled = false;

			yield return new WaitForSeconds(0.1f);
			// The counter lives in GameManager.Instance, so it accumulates across pieces and
			// across every copy of this component.
			GameManager.Instance.woolCount++;
			col.gameObject.GetComponent<Rigidbody>().isKinematic = true;

			// With only y given, the piece sinks straight down to local y -2.2 and keeps its x.
			iTween.MoveTo(col.gameObject, iTween.Hash("y", -2.2f, "easetype", iTween.EaseType.linear, "islocal", true, "speed", 2f));
			Debug.Log("cOUNTwOLL" + (GameManager.Instance.woolCount));
			// For example, going from 38 to 39 runs this block. Because the test is >=, any piece
			// counted after that (40, 41, ...) runs it again.
			if (GameManager.Instance.woolCount >= 39)
			{
				// Hit1 and Hit2 move to local x -2 and x 10 over a fixed one second, since these
				// moves use time rather than speed.
				iTween.MoveTo(GameObject.Find("Hit1"), iTween.Hash("x", -2f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 1f));

				iTween.MoveTo(GameObject.Find("Hit2"), iTween.Hash("x", 10f, "easetype", iTween.EaseType.linear, "islocal", true, "time", 1f));
				GameObject.Find("particle").GetComponent<AudioSource>().Play();
				// The Animator is turned off before machine11 is tweened, which leaves its
				// transform to the tween alone.
				GameObject.Find("machine11").GetComponent<Animator>().enabled = false;
				yield return new WaitForSeconds(0.1f);
				iTween.MoveTo(GameObject.Find("machine11"), iTween.Hash("x", 9.77f, "y", -0.49f, "easetype", iTween.EaseType.linear, "islocal", true, "speed", 10f));
				GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
				// OFF's collider opens the next step, and hand1 is shown as its hint.
				GameObject.Find("OFF").GetComponent<BoxCollider>().enabled = true;

			}

		}
		// Only UnColored-tagged pieces pass. redCollider turns off its own collider so it takes
		// one piece at a time; workForSecondColor and workForThirdColor turn it back on.
		if (gameObject.transform.name == "redCollider" && col.gameObject.transform.tag == "UnColored")
		{

			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			col.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 5;
			// After reparenting, the local targets below are measured from main 1.
			col.gameObject.transform.parent = GameObject.Find("main 1").transform;

			GameObject.Find("redCollider").GetComponent<BoxCollider>().enabled = false;

			yield return new WaitForSeconds(0.1f);

			Destroy(col.gameObject.GetComponent<Drag>());
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			Debug.Log("enter11");
			// A speed of 100 makes this nearly a snap to local (2.9, -0.01) before the drop below.
			iTween.MoveTo(col.gameObject, iTween.Hash("x", 2.9f, "y", -0.01f, "easetype", iTween.EaseType.linear, "islocal", true, "speed", 100f));
			yield return new WaitForSeconds(0.1f);
			// Each white piece drops to y -0.93 and then calls its own callback: GolaWhite1 calls
			// RedUp, GolaWhite2 calls PurpleUp and GolaWhite3 calls PinkUp. Any other UnColored
			// name stops after the snap.
			if (col.gameObject.transform.name == "GolaWhite1")
			{
				GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;
				iTween.MoveTo(col.gameObject, iTween.Hash("y", -0.93f, "easetype", iTween.EaseType.linear, "islocal",
					 true, "speed", 1f, "OnComplete", "RedUp", "OnCompleteTarget", gameObject));
			}
			else if (col.gameObject.transform.name == "GolaWhite2")
			{
				GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = false;
				iTween.MoveTo(col.gameObject, iTween.Hash("y", -0.93f, "easetype", iTween.EaseType.linear, "islocal",
						true, "speed", 1f, "OnComplete", "PurpleUp", "OnCompleteTarget", gameObject));
			}
			else if (col.gameObject.transform.name == "GolaWhite3")
			{
				GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
				iTween.MoveTo(col.gameObject, iTween.Hash("y", -0.93f, "easetype", iTween.EaseType.linear, "islocal",
						true, "speed", 1f, "OnComplete", "PinkUp", "OnCompleteTarget", gameObject));
			}
		}
		// Works like the white-piece branch but parents under bottom-line. Each coloured piece
		// slides to its own x slot (0.82, 4.23 or 7.29), and its callback hands over to the next
		// colour.
		if (gameObject.transform.name == "coloredGolaCollider" && col.gameObject.transform.tag == "colored")
		{

			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			col.gameObject.GetComponent<SpriteRenderer>().sortingOrder = 15;
			col.gameObject.transform.parent = GameObject.Find("bottom-line").transform;

			// RedUp, PurpleUp and PinkUp turn this back on, so one coloured piece is accepted per
			// colour step.
			GameObject.Find("coloredGolaCollider").GetComponent<BoxCollider>().enabled = false;

			yield return new WaitForSeconds(0.1f);

			Destroy(col.gameObject.GetComponent<Drag>());
			yield return new WaitForSeconds(0.1f);
			Debug.Log("enter11");
			if (col.gameObject.transform.name == "redGola1")
			{
				iTween.MoveTo(col.gameObject, iTween.Hash("x", 0.82f, "y", 0.26f, "easetype", iTween.EaseType.linear, "islocal", true, "speed", 2f, "OnComplete", "workForSecondColor", "OnCompleteTarget", gameObject));
			}
			else if (col.gameObject.transform.name == "GolaPurple")
			{
				iTween.MoveTo(col.gameObject, iTween.Hash("x", 4.23f, "y", 0.26f, "easetype", iTween.EaseType.linear, "islocal", true, "speed", 2f, "OnComplete", "workForThirdColor", "OnCompleteTarget", gameObject));

			}
			else if (col.gameObject.transform.name == "GolaPink")
			{
				iTween.MoveTo(col.gameObject, iTween.Hash("x", 7.29f, "y", 0.26f, "easetype", iTween.EaseType.linear, "islocal", true, "speed", 2f, "OnComplete", "workForNextColor", "OnCompleteTarget", gameObject));

			}
		}

		// Each dotss dot the needle touches is shown and counted once, because its collider goes
		// off at once.
		if (gameObject.transform.name == "needle" && col.gameObject.transform.tag == "dotss")
		{
			Debug.Log("DOTScOIUNT==" + GameManager.Instance.dotsCount);
			col.gameObject.GetComponent<BoxCollider>().enabled = false;
			col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			yield return new WaitForSeconds(0.1f);
			GameManager.Instance.dotsCount++;
			// The 84th dot finishes the sewing. The dress moves, the needle and wheel tweens stop,
			// sounds and particles switch, and next bounces into view. Because the test is >=,
			// later dots repeat this block.
			if (GameManager.Instance.dotsCount >= 84)
			{
				yield return new WaitForSeconds(0.1f);

				iTween.MoveTo(GameObject.Find("dress"), iTween.Hash("x", 0.11f, "y", -0.87f, "easetype", iTween.EaseType.linear, "islocal", true, "speed", 5f));
				// iTween.Stop halts every tween running on the given object.
				iTween.Stop(GameObject.Find("needle"));
				iTween.Stop(GameObject.Find("wheel"));
				GameObject.Find("click").GetComponent<AudioSource>().Play();
				GameObject.Find("Fantasticjob").GetComponent<AudioSource>().Play();

				GameObject.Find("s1").GetComponent<ParticleSystem>().Play();
				GameObject.Find("spi").GetComponent<ParticleSystem>().Stop();

				GameObject.Find("sewing machine (1)").GetComponent<AudioSource>().Stop();

				iTween.MoveTo(GameObject.Find("next"), iTween.Hash("y", -0.3f, "easetype", iTween.EaseType.easeInOutBounce, "islocal", true, "time", 1f));
			}
		}

		// b1, b2 and b3 are handled the same way, apart from the target y (0.32, -0.56 or -1.46)
		// and which buttonNWorking callback runs. Reparenting under bg makes these targets
		// relative to bg.
		if (gameObject.transform.name == "ButtonCollider")
		{
			if (col.gameObject.transform.name == "b1")
			{
				col.gameObject.GetComponent<BoxCollider>().enabled = false;
				col.gameObject.GetComponent<Animator>().enabled = false;
				Destroy(col.gameObject.GetComponent<Drag>());
				col.gameObject.transform.parent = GameObject.Find("bg").transform;
				yield return new WaitForSeconds(0.1f);

				iTween.MoveTo(GameObject.Find("b1"), iTween.Hash("x", 0.07f, "y", 0.32f, "easetype", iTween.EaseType.linear, "islocal", true, "speed", 5f, "OnComplete", "button1Working", "OnCompleteTarget", gameObject));
				// Invoke calls particlesplay by name half a second later, whether or not the tween
				// has ended.
				Invoke("particlesplay", 0.5f);

			}
			else if (col.gameObject.transform.name == "b2")
			{
				col.gameObject.GetComponent<BoxCollider>().enabled = false;
				col.gameObject.GetComponent<Animator>().enabled = false;
				Destroy(col.gameObject.GetComponent<Drag>());
				col.gameObject.transform.parent = GameObject.Find("bg").transform;
				yield return new WaitForSeconds(0.1f);

				iTween.MoveTo(GameObject.Find("b2"), iTween.Hash("x", 0.07f, "y", -0.56f, "easetype", iTween.EaseType.linear, "islocal", true, "speed", 5f, "OnComplete", "button2Working", "OnCompleteTarget", gameObject));
				Invoke("particlesplay", 0.5f);
			}
			else if (col.gameObject.transform.name == "b3")
			{
				col.gameObject.GetComponent<BoxCollider>().enabled = false;
				col.gameObject.GetComponent<Animator>().enabled = false;
				Destroy(col.gameObject.GetComponent<Drag>());
				col.gameObject.transform.parent = GameObject.Find("bg").transform;
				yield return new WaitForSeconds(0.1f);

				iTween.MoveTo(GameObject.Find("b3"), iTween.Hash("x", 0.07f, "y", -1.46f, "easetype", iTween.EaseType.linear, "islocal", true, "speed", 5f, "OnComplete", "button3Working", "OnCompleteTarget", gameObject));
				Invoke("particlesplay", 0.5f);
			}
		}
	}


	/// <summary>
	/// Each button callback scales bg to (2.11, 2.14) and records its own used flag in GameManager.
	/// </summary>
	public void button1Working()
	{
		iTween.ScaleTo(GameObject.Find("bg"), iTween.Hash("x", 2.11f, "y", 2.14f, "easetype", iTween.EaseType.linear, "islocal", true, "speed", 5f));
		GameManager.Instance.used1 = true;
	}


	public void button2Working()
	{
		iTween.ScaleTo(GameObject.Find("bg"), iTween.Hash("x", 2.11f, "y", 2.14f, "easetype", iTween.EaseType.linear, "islocal", true, "speed", 5f));
		GameManager.Instance.used2 = true;
	}

	public void button3Working()
	{
		iTween.ScaleTo(GameObject.Find("bg"), iTween.Hash("x", 2.11f, "y", 2.14f, "easetype", iTween.EaseType.linear, "islocal", true, "speed", 5f));
		GameManager.Instance.used3 = true;
	}


	/// <summary>
	/// Plays a sound and particle burst for a placed button. It is reached only through Invoke
	/// strings, so a rename must update those strings too.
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

	/// <summary>
	/// Reached through the OnComplete string in the front branch after sheepPlaced1 lands. It
	/// enables sheep2's collider, swaps the hints and pans the camera to local x 0.
	/// </summary>
	public void f11()
	{
		GameObject.Find("sheep2").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("handTruck").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = true;
		iTween.MoveTo(GameObject.Find("Main Camera"), iTween.Hash("x", 0f, "easetype", iTween.EaseType.linear,
			 "islocal", true, "speed", 5f));
	}
	/// <summary>
	/// Runs after sheepPlaced2 lands and opens truckNext, enabling both its collider and its
	/// Animator.
	/// </summary>
	public void f22()
	{
		GameObject.Find("truckNext").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("truckNext").GetComponent<Animator>().enabled = true;
		// Parenting both sheep to loader makes them follow any later move of loader.
		GameObject.Find("sheepPlaced1").transform.parent = GameObject.Find("loader").transform;
		GameObject.Find("sheepPlaced2").transform.parent = GameObject.Find("loader").transform;
		GameObject.Find("handTruck").GetComponent<SpriteRenderer>().enabled = false;

	}
	/// <summary>
	/// Finishes GolaWhite1's drop. It hides the white piece, plays effects, reopens
	/// coloredGolaCollider, raises redGola1 to y 0.23 and shows hand4. PurpleUp and PinkUp repeat
	/// this for the next two colours.
	/// </summary>
	public void RedUp()
	{
		GameObject.Find("GolaWhite1").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("sparkle (1)").GetComponent<AudioSource>().Play();
		GameObject.Find("a").GetComponent<AudioSource>().Play();

		GameObject.Find("s1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("coloredGolaCollider").GetComponent<BoxCollider>().enabled = true;
		iTween.MoveTo(GameObject.Find("redGola1"), iTween.Hash("y", 0.23f, "easetype", iTween.EaseType.linear, "islocal",
							 true, "speed", 1f));
		GameObject.Find("redGola1").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = true;
	}

	public void PurpleUp()
	{
		GameObject.Find("sparkle (1)").GetComponent<AudioSource>().Play();
		GameObject.Find("a").GetComponent<AudioSource>().Play();

		GameObject.Find("s1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("GolaWhite2").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("coloredGolaCollider").GetComponent<BoxCollider>().enabled = true;
		iTween.MoveTo(GameObject.Find("GolaPurple"), iTween.Hash("y", 0.23f, "easetype", iTween.EaseType.linear, "islocal",
						 true, "speed", 1f));
		GameObject.Find("GolaPurple").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("GolaPurple").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("hand5").GetComponent<SpriteRenderer>().enabled = true;
	}
	public void PinkUp()
	{
		GameObject.Find("sparkle (1)").GetComponent<AudioSource>().Play();
		GameObject.Find("a").GetComponent<AudioSource>().Play();

		GameObject.Find("s1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("GolaWhite3").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("coloredGolaCollider").GetComponent<BoxCollider>().enabled = true;
		iTween.MoveTo(GameObject.Find("GolaPink"), iTween.Hash("y", 0.23f, "easetype", iTween.EaseType.linear, "islocal",
						 true, "speed", 1f));
		GameObject.Find("GolaPink").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("GolaPink").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("hand6").GetComponent<SpriteRenderer>().enabled = true;
	}

	/// <summary>
	/// Runs after the red piece lands. It reopens redCollider and GolaWhite2, slides the red tub to
	/// x 7.06, and after a one-second delay slides the purple tub to 2.98; hand2 appears half a
	/// second later.
	/// </summary>
	public void workForSecondColor()
	{
		GameObject.Find("redCollider").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("sparkle (1)").GetComponent<AudioSource>().Play();
		GameObject.Find("ee").GetComponent<AudioSource>().Play();

		GameObject.Find("s1").GetComponent<ParticleSystem>().Play();

		GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("GolaWhite2").GetComponent<BoxCollider>().enabled = true;
		iTween.MoveTo(GameObject.Find("backtubRed"), iTween.Hash("x", 7.06f, "easetype", iTween.EaseType.easeInOutBounce, "islocal",
							 true, "speed", 5f));
		iTween.MoveTo(GameObject.Find("backtubPurple"), iTween.Hash("x", 2.98f, "easetype", iTween.EaseType.easeInOutBounce, "islocal", true, "speed", 5f, "delay", 1f));
		Invoke("hand2Show", .5f);
	}

	/// <summary>
	/// Does the same as workForSecondColor, one colour further on: purple out, pink in, GolaWhite3
	/// enabled and hand3 shown.
	/// </summary>
	public void workForThirdColor()
	{
		GameObject.Find("redCollider").GetComponent<BoxCollider>().enabled = true;
		GameObject.Find("sparkle (1)").GetComponent<AudioSource>().Play();
		GameObject.Find("ee").GetComponent<AudioSource>().Play();

		GameObject.Find("s1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("hand5").GetComponent<SpriteRenderer>().enabled = false;
		GameObject.Find("GolaWhite3").GetComponent<BoxCollider>().enabled = true;
		iTween.MoveTo(GameObject.Find("backtubPurple"), iTween.Hash("x", 7.06f, "easetype", iTween.EaseType.easeInOutBounce, "islocal",
							 true, "speed", 5f));
		iTween.MoveTo(GameObject.Find("backtubPink"), iTween.Hash("x", 2.98f, "easetype", iTween.EaseType.easeInOutBounce, "islocal", true, "speed", 5f, "delay", 1f));
		Invoke("hand3Show", .5f);
	}
	/// <summary>
	/// This is the last colour step, so redCollider stays off and takes no more white pieces;
	/// OnConvyrBelt2's collider opens the next stage.
	/// </summary>
	public void workForNextColor()
	{
		GameObject.Find("sparkle (1)").GetComponent<AudioSource>().Play();
		GameObject.Find("ee").GetComponent<AudioSource>().Play();

		GameObject.Find("s1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("hand6").GetComponent<SpriteRenderer>().enabled = false;
		iTween.MoveTo(GameObject.Find("backtubPink"), iTween.Hash("x", 7.06f, "easetype", iTween.EaseType.easeInOutBounce, "islocal",
							 true, "speed", 5f));
		GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled = true;
		GameObject.Find("OnConvyrBelt2").GetComponent<BoxCollider>().enabled = true;

	}


	void Update()
	{

	}
	/// <summary>
	/// hand2Show and hand3Show are Invoke targets that show a hint half a second after a colour
	/// step.
	/// </summary>
	public void hand2Show()
	{
		GameObject.Find("hand2").GetComponent<SpriteRenderer>().enabled = true;
	}
	public void hand3Show()
	{
		GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = true;
	}
}
