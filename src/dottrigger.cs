using UnityEngine;

/// <summary>
/// Hides "DROP" objects this trigger touches, the opposite of Colliderscript, which shows them.
/// </summary>
public class dottrigger : MonoBehaviour {
	// Use this for initialization
	void Start () {

	}
	void OnTriggerEnter (Collider other)
	{
		if(other.gameObject.transform.tag=="DROP"){
			other.gameObject.GetComponent<SpriteRenderer>().enabled=false;
		}

	}

	// Update is called once per frame
	void Update () {

	}
}
