/*
 * Handles trigger contacts for the object it sits on. Stitch dots tagged "dotss" are revealed and
 * counted, and "DROP" objects are shown. A piece such as fur1 entering its outline fur1c is
 * hidden, and the outline sprite appears instead. Both tallies are GameManager.Instance's
 * stitchCount and pieceCount, which Scene7.Start zeroes. At 107 dots the finish sequence plays and
 * the dress loses Drag. At four pieces, Scene7's coroutine other takes over.
 */
using UnityEngine;
using UnityEngine.UI;

public class Colliderscript : MonoBehaviour {
	// Use this for initialization
	void Start () {

	}
	void OnTriggerEnter (Collider other)
	{
		Debug.Log("OnTriggerEnter");
		// DROP objects are only made visible here; their collider stays on, so later entries just
		// re-enable the same renderer.
		if(other.gameObject.transform.tag=="DROP"){
			other.gameObject.GetComponent<SpriteRenderer>().enabled=true;
		}
		// Each stitch dot is shown and its collider disabled, so a dot can only be counted once
		// toward stitchCount.
		if(other.gameObject.transform.tag=="dotss"){
			other.gameObject.GetComponent<SpriteRenderer>().enabled=true;
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			// Each counted dot starts a fresh one-second linear tween of the dress toward scale 1
			// on x and y.
			iTween.ScaleTo(GameObject.Find("dress"), iTween.Hash("x", 1, "y", 1, "time", 1f, "easetype",iTween.EaseType.linear));
			GameManager.Instance.stitchCount++;
			// Equality means the finish runs only on the contact that takes the count to exactly
			// 107; a count that passes 107 never matches again.
			if(GameManager.Instance.stitchCount==107){
				iTween.MoveTo(GameObject.Find("next"), iTween.Hash("y", 2.31f, "time", 1f, "islocal", true, "easetype",iTween.EaseType.linear));
				GameObject.Find ("spi").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("machinesound").GetComponent<AudioSource> ().Stop ();
				GameObject.Find ("particles").GetComponent<AudioSource> ().Stop ();
				GameObject.Find ("roll").GetComponent<Animator>().enabled=false;
				GameObject.Find ("Fantasticjob").GetComponent<AudioSource> ().Play ();
				// Destroying the dress's Drag component, which Scene7.other adds, stops the player
				// moving the dress.
				GameObject.Destroy(GameObject.Find("dress").GetComponent<Drag>());
				iTween.Stop(GameObject.Find("4"));
				iTween.Stop(GameObject.Find("wheel"));
				iTween.Stop(GameObject.Find("machine"));

			}
		}
		// The branch needs both names to match, so a piece entering another piece's outline
		// changes nothing.
		if(this.gameObject.transform.name=="fur1c"&&other.transform.name=="fur1"){
			GameObject.Find ("spi").GetComponent<ParticleSystem> ().Stop ();
			GameManager.Instance.pieceCount+=1;
			Debug.Log("gameObject:"+this.gameObject);
			// Turning off the piece's collider and sprite retires it, so the same piece cannot
			// raise pieceCount twice.
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			other.gameObject.GetComponent<SpriteRenderer>().enabled=false;
			this.gameObject.GetComponent<SpriteRenderer>().enabled=true;
			// Four pieces complete this scene; Scene7's coroutine "other" is started by name, so
			// renaming it breaks this silently.
			if(GameManager.Instance.pieceCount==4){
				GameObject.Find("fur1c").GetComponent<Colliderscript>().enabled=false;
				GameObject.Find("Scene7").GetComponent<Scene7>().StartCoroutine("other");
			}
		}
		// The fur2, fur3 and fur4 branches repeat the fur1 steps with their own names; they share
		// pieceCount, so pieces can be matched in any order.
		if(this.gameObject.transform.name=="fur2c"&&other.transform.name=="fur2"){
			GameObject.Find ("spi").GetComponent<ParticleSystem> ().Stop ();
			GameManager.Instance.pieceCount+=1;
			Debug.Log("gameObject:"+this.gameObject);
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			other.gameObject.GetComponent<SpriteRenderer>().enabled=false;
			this.gameObject.GetComponent<SpriteRenderer>().enabled=true;
			if(GameManager.Instance.pieceCount==4){
				GameObject.Find("fur1c").GetComponent<Colliderscript>().enabled=false;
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
			if(GameManager.Instance.pieceCount==4){
				GameObject.Find("fur1c").GetComponent<Colliderscript>().enabled=false;
				GameObject.Find("Scene7").GetComponent<Scene7>().StartCoroutine("other");
			}
		}
		if(this.gameObject.transform.name=="fur4c"&&other.transform.name=="fur4"){
			GameObject.Find ("spi").GetComponent<ParticleSystem> ().Stop ();
			GameManager.Instance.pieceCount+=1;
			Debug.Log("gameObject:"+this.gameObject);
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			other.gameObject.GetComponent<SpriteRenderer>().enabled=false;
			this.gameObject.GetComponent<SpriteRenderer>().enabled=true;
			if(GameManager.Instance.pieceCount==4){
				GameObject.Find("fur1c").GetComponent<Colliderscript>().enabled=false;
				GameObject.Find("Scene7").GetComponent<Scene7>().StartCoroutine("other");
			}
		}
	}
	// Update is called once per frame
	void Update () {
	}
}
