/*
 * A five-piece, 125-dot version of the trigger handling for the object it is attached to. It
 * reveals and counts stitch dots tagged "dotss", and it matches pieces fur1 to fur5 with outlines
 * fur1c to fur5c. Both tallies live on GameManager.Instance and are shared by every instance, so
 * matches can come in any order. The fifth match starts Scene7's coroutine other by name, which
 * shows the machine and gives the dress Drag. The 125th dot plays the finish and removes that
 * Drag.
 */
using UnityEngine;
using UnityEngine.UI;

public class collider1script : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Forces a 3:2 camera aspect, the same value Scene7.Start sets.
		Camera.main.aspect = 1.5F;
	}
	void OnTriggerEnter (Collider other)
	{
		Debug.Log("OnTriggerEnter");
		if(other.gameObject.transform.tag=="dotss"){
			other.gameObject.GetComponent<SpriteRenderer>().enabled=true;
			// Disabling the dot's collider after revealing it means each dot adds to stitchCount
			// at most once.
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			iTween.ScaleTo(GameObject.Find("dress"), iTween.Hash("x", 1, "y", 1, "time", 1f, "easetype",iTween.EaseType.linear));
			GameManager.Instance.stitchCount++;
			// Reached only by the contact that makes the count exactly 125; the counter only
			// increases, so a count above 125 never matches again.
			if(GameManager.Instance.stitchCount==125){
				iTween.MoveTo(GameObject.Find("next"), iTween.Hash("y", 2.31f, "time", 1f, "islocal", true, "easetype",iTween.EaseType.linear));
				GameObject.Find ("spi").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("Fantasticjob").GetComponent<AudioSource> ().Play ();
				// Freezes the roll animator, then stops the tweens on the objects named 4, wheel
				// and machine; the two audio stops follow after them.
				GameObject.Find ("roll").GetComponent<Animator>().enabled=false;
				GameObject.Destroy(GameObject.Find("dress").GetComponent<Drag>());
				iTween.Stop(GameObject.Find("4"));
				iTween.Stop(GameObject.Find("wheel"));
				iTween.Stop(GameObject.Find("machine"));
				GameObject.Find ("machinesound").GetComponent<AudioSource> ().Stop ();
				GameObject.Find ("particles").GetComponent<AudioSource> ().Stop ();


			}
		}
		// This only runs when this object is fur1c and the entering object is fur1; the same pair
		// of name checks picks each of the five branches.
		if(this.gameObject.transform.name=="fur1c"&&other.transform.name=="fur1"){
			GameObject.Find ("spi").GetComponent<ParticleSystem> ().Stop ();
			// Here ++ and, in the other branches, += 1 both add one to pieceCount.
			GameManager.Instance.pieceCount++;
			Debug.Log("gameObject:"+this.gameObject);
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			other.gameObject.GetComponent<SpriteRenderer>().enabled=false;
			this.gameObject.GetComponent<SpriteRenderer>().enabled=true;
			// The fifth distinct piece matched brings the count to 5; each matched piece loses its
			// collider, so no piece is counted twice.
			if(GameManager.Instance.pieceCount==5){
				// Whichever outline receives the last piece, the script on fur1c is the one
				// disabled.
				GameObject.Find("fur1c").GetComponent<collider1script>().enabled=false;
				GameObject.Find("Scene7").GetComponent<Scene7>().StartCoroutine("other");
				}
		}
		if(this.gameObject.transform.name=="fur2c"&&other.transform.name=="fur2"){
			GameObject.Find ("spi").GetComponent<ParticleSystem> ().Stop ();
			GameManager.Instance.pieceCount+=1;
			Debug.Log("gameObject:"+this.gameObject);
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			other.gameObject.GetComponent<SpriteRenderer>().enabled=false;
			this.gameObject.GetComponent<SpriteRenderer>().enabled=true;
			if(GameManager.Instance.pieceCount==5){
				GameObject.Find("fur1c").GetComponent<collider1script>().enabled=false;
				GameObject.Find("Scene7").GetComponent<Scene7>().StartCoroutine("other");
				}
		}
		if(this.gameObject.transform.name=="fur3c"&&other.transform.name=="fur3"){
			GameObject.Find ("spi").GetComponent<ParticleSystem> ().Stop ();
			GameManager.Instance.pieceCount+=1;
			Debug.Log("gameObject:"+this.gameObject);
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			other.gameObject.GetComponent<SpriteRenderer>().enabled=false;
			this.gameObject.GetComponent<SpriteRenderer>().enabled=true;
			if(GameManager.Instance.pieceCount==5){
				GameObject.Find("fur1c").GetComponent<collider1script>().enabled=false;
				GameObject.Find("Scene7").GetComponent<Scene7>().StartCoroutine("other");
				}
		}
		// The fur4 branch repeats the fur1 steps with its own names.
		if(this.gameObject.transform.name=="fur4c"&&other.transform.name=="fur4"){
			GameObject.Find ("spi").GetComponent<ParticleSystem> ().Stop ();
			GameManager.Instance.pieceCount+=1;
			Debug.Log("gameObject:"+this.gameObject);
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			other.gameObject.GetComponent<SpriteRenderer>().enabled=false;
			this.gameObject.GetComponent<SpriteRenderer>().enabled=true;
			if(GameManager.Instance.pieceCount==5){
				GameObject.Find("fur1c").GetComponent<collider1script>().enabled=false;
				GameObject.Find("Scene7").GetComponent<Scene7>().StartCoroutine("other");
				}
		}
		// A fifth pair is needed because completion here waits for pieceCount to reach 5.
		if(this.gameObject.transform.name=="fur5c"&&other.transform.name=="fur5"){
			GameObject.Find ("spi").GetComponent<ParticleSystem> ().Stop ();
			GameManager.Instance.pieceCount+=1;
			Debug.Log("gameObject:"+this.gameObject);
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			other.gameObject.GetComponent<SpriteRenderer>().enabled=false;
			this.gameObject.GetComponent<SpriteRenderer>().enabled=true;
			if(GameManager.Instance.pieceCount==5){
				GameObject.Find("fur1c").GetComponent<collider1script>().enabled=false;
				GameObject.Find("Scene7").GetComponent<Scene7>().StartCoroutine("other");
				}
		}
	}
	// Update is called once per frame
	void Update () {
		
	}
}
