/*
 * Handles press and release on the object's collider. A press hides the cursor, saves the position
 * in GameManager.Instance.oldPosition and raises ActionDownEvent. For button1 it also scales
 * outerShirts to full size, and for Shirt1 it shows shirtweared and copies its sprite to ten shirt
 * objects. A release shows the cursor, moves the object back to the saved position and raises
 * ActionUpEvent.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class scene2_button : MonoBehaviour
{
	private Vector3 screenPoint;

	private Vector3 offset;

	public scene2_button()
	{
	}

	public event Action ActionDownEvent;

	public event Action ActionMoveEvent;

	public event Action ActionUpEvent;

	private void OnMouseDown()
	{
		this.offset = base.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z));
		Cursor.visible = false;
		GameManager.Instance.oldPosition = base.gameObject.transform.position;
		if (this.ActionDownEvent != null)
		{
			this.ActionDownEvent();
		}
		if (base.gameObject.transform.name == "button1")
		{
			iTween.ScaleTo(GameObject.Find("outerShirts"), iTween.Hash(new object[]
			{
				"x",
				1f,
				"y",
				1f,
				"easetype",
				iTween.EaseType.linear,
				"speed",
				5f
			}));
		}
		if (base.gameObject.transform.name == "Shirt1")
		{
			GameObject.Find("shirtweared").GetComponent<SpriteRenderer>().enabled = true;
			for (int i = 1; i <= 10; i++)
			{
				MonoBehaviour.print("1");
				// ShirtsObjects1 (1) through (10) all take the sprite currently on shirtweared.
				GameObject.Find("ShirtsObjects1 (" + i + ")").GetComponent<SpriteRenderer>().sprite = GameObject.Find("shirtweared").GetComponent<SpriteRenderer>().sprite;
			}
		}
	}

	private void OnMouseUp()
	{
		Cursor.visible = true;
		base.gameObject.transform.position = GameManager.Instance.oldPosition;
		if (this.ActionUpEvent != null)
		{
			this.ActionUpEvent();
		}
	}
}
