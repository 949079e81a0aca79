/*
 * Handles trigger contacts on its own object, choosing what to do by what entered. Stitch dots are
 * shown, their colliders turned off and stitchCount raised. A piece furN entering outline furNc is
 * hidden, its outline sprite shows, and pieceCount rises. The counters are shared singletons that
 * Scene7.Start zeroes, so every instance adds to the same totals. At 137 dots, next slides in,
 * effects and the Fantasticjob audio play, the dress loses Drag, and the named tweens, animator
 * and sounds stop.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Five-piece, 137-dot variant; reaching five pieces starts Scene7's coroutine other, which brings
/// in the machine.
/// </summary>
public class collider2script : MonoBehaviour {
	// Use this for initialization
	void Start () {

	}
	void OnTriggerEnter ( Collider other)
	{
		Debug.Log("OnTriggerEnter");
		// A dot is counted only while its collider is on, and this branch turns that collider off,
		// so stitchCount rises once per dot.
		if(other.gameObject.transform.tag=="dotss"){
			other.gameObject.GetComponent<SpriteRenderer>().enabled=true;
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			// A new one-second linear scale tween toward 1 starts for every dot counted.
			iTween.ScaleTo(GameObject.Find("dress"), iTween.Hash("x", 1, "y", 1, "time", 1f, "easetype",iTween.EaseType.linear));
			GameManager.Instance.stitchCount++;
			// Worked case: after 136 dots nothing happens; the 137th makes the count 137 and the
			// block below runs; later dots take it to 138 and beyond without repeating it.
			if(GameManager.Instance.stitchCount==137){
				iTween.MoveTo(GameObject.Find("next"), iTween.Hash("y", 2.31f, "time", 1f, "islocal", true, "easetype",iTween.EaseType.linear));
				GameObject.Find ("spi").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("Fantasticjob").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("roll").GetComponent<Animator>().enabled=false;
				// Destroying Drag stops the dress being moved; Scene7.other is what added it.
				GameObject.Destroy(GameObject.Find("dress").GetComponent<Drag>());
				iTween.Stop(GameObject.Find("4"));
				iTween.Stop(GameObject.Find("wheel"));
				iTween.Stop(GameObject.Find("machine"));
				// The particles sound that Scene7.other started is stopped together with the
				// machine sound.
				GameObject.Find ("machinesound").GetComponent<AudioSource> ().Stop ();
				GameObject.Find ("particles").GetComponent<AudioSource> ().Stop ();

			}
		}
		// Both names must match, so fur1 touching fur2c, or any piece touching an object other
		// than its outline, changes nothing.
		if(this.gameObject.transform.name=="fur1c"&&other.transform.name=="fur1"){
			GameObject.Find ("spi").GetComponent<ParticleSystem> ().Stop ();
			GameManager.Instance.pieceCount+=1;
			Debug.Log("gameObject:"+this.gameObject);
			// Turning off the piece's collider and sprite retires it, so a second entry cannot
			// raise pieceCount.
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			other.gameObject.GetComponent<SpriteRenderer>().enabled=false;
			this.gameObject.GetComponent<SpriteRenderer>().enabled=true;
			// Only fur1c's script is disabled; pieces still match their outlines, but pieceCount is
			// not reset.
			if(GameManager.Instance.pieceCount==5){
				GameObject.Find("fur1c").GetComponent<collider2script>().enabled=false;
				// The coroutine runs on Scene7, so disabling this script does not stop it; the
				// method is named as a string and must match Scene7.other.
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
				GameObject.Find("fur1c").GetComponent<collider2script>().enabled=false;
				GameObject.Find("Scene7").GetComponent<Scene7>().StartCoroutine("other");
				}
		}
		// The fur3 branch follows the fur1 steps with its own names.
		if(this.gameObject.transform.name=="fur3c"&&other.transform.name=="fur3"){
			GameObject.Find ("spi").GetComponent<ParticleSystem> ().Stop ();
			GameManager.Instance.pieceCount+=1;
			Debug.Log("gameObject:"+this.gameObject);
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			other.gameObject.GetComponent<SpriteRenderer>().enabled=false;
			this.gameObject.GetComponent<SpriteRenderer>().enabled=true;
			if(GameManager.Instance.pieceCount==5){
				GameObject.Find("fur1c").GetComponent<collider2script>().enabled=false;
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
			if(GameManager.Instance.pieceCount==5){
				GameObject.Find("fur1c").GetComponent<collider2script>().enabled=false;
				GameObject.Find("Scene7").GetComponent<Scene7>().StartCoroutine("other");
			}
		}
		// The fur5 branch completes the set; the count reaches 5 only once all five distinct
		// pieces are matched.
		if(this.gameObject.transform.name=="fur5c"&&other.transform.name=="fur5"){
			GameObject.Find ("spi").GetComponent<ParticleSystem> ().Stop ();
			GameManager.Instance.pieceCount+=1;
			Debug.Log("gameObject:"+this.gameObject);
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			other.gameObject.GetComponent<SpriteRenderer>().enabled=false;
			this.gameObject.GetComponent<SpriteRenderer>().enabled=true;
			if(GameManager.Instance.pieceCount==5){
				GameObject.Find("fur1c").GetComponent<collider2script>().enabled=false;
				GameObject.Find("Scene7").GetComponent<Scene7>().StartCoroutine("other");
			}
		}
	}
	// Update is called once per frame
	void Update () {

	}
}
