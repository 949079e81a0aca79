/*
 * Runs one scene. Start sets the camera aspect, zeroes GameManager's shared counters and pulses
 * the five fur pieces. Coroutine other is started by name from the collider scripts once the
 * pieces are matched. It plays effects, turns off every outline collider and shows the machine,
 * then makes the dress draggable after one second. play switches to LoadingScene with SceneNumber
 * 10.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Scene7 : MonoBehaviour {
	/// <summary>
	/// Set in the Inspector. other activates it through this reference, which also works if the
	/// object starts inactive, where GameObject.Find would not.
	/// </summary>
	public GameObject machine ;
	// Use this for initialization
	void Start () {
		Camera.main.aspect = 1.5F;
		// Both counts live on GameManager, so they must be zeroed here or values carry over
		// between scenes.
		GameManager.Instance.stitchCount=0;
		GameManager.Instance.pieceCount = 0;
		// Each piece grows to 1.2 over one second and back, repeating until its tween is stopped.
		iTween.ScaleTo(GameObject.Find("fur1"), iTween.Hash("x", 1.2, "y", 1.2, "time", 1f, "easetype",iTween.EaseType.linear, "looptype",iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("fur2"), iTween.Hash("x", 1.2, "y", 1.2, "time", 1f, "easetype",iTween.EaseType.linear, "looptype",iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("fur3"), iTween.Hash("x", 1.2, "y", 1.2, "time", 1f, "easetype",iTween.EaseType.linear, "looptype",iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("fur4"), iTween.Hash("x", 1.2, "y", 1.2, "time", 1f, "easetype",iTween.EaseType.linear, "looptype",iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("fur5"), iTween.Hash("x", 1.2, "y", 1.2, "time", 1f, "easetype",iTween.EaseType.linear, "looptype",iTween.LoopType.pingPong));

	}
	IEnumerator other(){
		GameObject.Find ("magic1").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("magic2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("particles").GetComponent<AudioSource> ().Play ();
		// With every outline collider off, no further piece can be matched, whichever outline
		// scripts are still enabled.
		GameObject.Find("fur1c").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find("fur2c").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find("fur3c").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find("fur4c").GetComponent<BoxCollider> ().enabled = false;
		GameObject.Find("fur5c").GetComponent<BoxCollider> ().enabled = false;
		machine.SetActive (true);
		// The one-second wait lets the effects and machine appear before the dress becomes
		// draggable and starts pulsing.
		yield return new WaitForSeconds (1);
		GameObject.Find ("dress").AddComponent<Drag>();
		iTween.ScaleTo(GameObject.Find("dress"), iTween.Hash("x", 1.2, "y", 1.2, "time", 1f, "easetype",iTween.EaseType.linear, "looptype",iTween.LoopType.pingPong));

	}
	public void play(){
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		// The static SceneNumber is set before the load call, so it already holds 10 when
		// LoadingScene starts.
		LoadingScene.SceneNumber = 10;
		SceneManager.LoadScene ("LoadingScene");
	}
	// Update is called once per frame
	void Update () {

	}
}
