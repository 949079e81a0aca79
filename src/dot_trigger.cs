using UnityEngine;

public class dot_trigger : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Only reveals a dot's sprite; counting is done by the needle zone in collider1.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.transform.tag == "dotss") {
			other.gameObject.GetComponent<SpriteRenderer> ().enabled = true;
		} 

	}
}
