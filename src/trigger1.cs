using UnityEngine;

/// <summary>
/// Only reveals stitch dots; it neither counts them nor disables their colliders, so it never
/// advances stitchCount.
/// </summary>
public class trigger1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.transform.tag=="dotss"){
			other.gameObject.GetComponent<SpriteRenderer>().enabled=true;

		}

	}

	// Update is called once per frame
	void Update () {

	}
}
