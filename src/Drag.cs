/*
 * Lets the mouse drag this object and, on release, puts it back where the press began, storing
 * that start in the shared GameManager between OnMouseDown and OnMouseUp. Press, each drag frame
 * and release raise their own event. Pressing certain named objects hides a matching hand sprite,
 * and pressing the dress starts needle and wheel tweens and a sewing sound, which release pauses
 * and stops.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unity sends the OnMouse callbacks only to objects with a collider.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;

	private Vector3 screenPoint;
	private Vector3 offset;

	private void OnMouseDown()
	{
		// Keeps the gap between the object and the pointer's world point so the object does not
		// jump to the cursor; OnMouseDrag adds it back each frame.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Cursor.visible = false;
		GameManager.Instance.oldPosition = gameObject.transform.position;
		if (ActionDownEvent != null)
		{
			ActionDownEvent();
		}

		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();

		if (gameObject.transform.name == "GolaWhite1") 
		{
			GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = false; 
		}
		if (gameObject.transform.name == "GolaWhite2") 
		{
			GameObject.Find ("hand2").GetComponent<SpriteRenderer> ().enabled = false; 
		}
		if (gameObject.transform.name == "GolaWhite3") 
		{
			GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = false; 
		}

		if (gameObject.transform.name == "dress") 
		{
			iTween.Resume (GameObject.Find ("needle"));
			iTween.MoveTo(GameObject.Find("needle"), iTween.Hash("y", -1.11f,"easetype", iTween.EaseType.linear,"islocal",true,"speed", 1.0f,"looptype",iTween.LoopType.loop));
			iTween.Resume (GameObject.Find ("wheel"));
			iTween.RotateBy (GameObject.Find ("wheel"), iTween.Hash("z", -45f,"easetype", iTween.EaseType.linear,"speed", 400f));
			gameObject.GetComponent<Animator> ().enabled = false;
			GameObject.Find ("sewing machine (1)").GetComponent<AudioSource> ().Play ();
		}
	}

	private void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		transform.position = curPosition;

		if (ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
	}

	private void OnMouseUp()
	{
		Cursor.visible = true;

		// Every drag ends with the object back at its start, before ActionUpEvent fires.
		gameObject.transform.position = GameManager.Instance.oldPosition ;

		if (gameObject.transform.name == "dress") 
		{
			iTween.Pause (GameObject.Find ("needle"));
			iTween.Pause (GameObject.Find ("wheel"));
			GameObject.Find ("sewing machine (1)").GetComponent<AudioSource> ().Stop ();
		}
		if (ActionUpEvent != null)
		{
			ActionUpEvent();
		}

	}
}
