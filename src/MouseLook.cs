/*
 * Turns the object from mouse movement every frame. Horizontal motion yaws it about its local Y
 * axis, and vertical motion pitches it about X within a clamped range. The axes field picks both,
 * yaw only or pitch only.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Mouse Look")]
public class MouseLook : MonoBehaviour
{
	public enum RotationAxes
	{
		MouseXAndY,
		MouseX,
		MouseY
	}

	public RotationAxes axes;

	/// <summary>
	/// Pitch in degrees, summed from mouse input and kept between minimumY and maximumY; Unity
	/// reports localEulerAngles in 0 to 360, so a negative tilt read back from the transform would
	/// not clamp correctly.
	/// </summary>
	private float rotationY;

	public float sensitivityX = 15f;

	public float sensitivityY = 15f;

	public float minimumX = -360f;

	public float maximumX = 360f;

	public float minimumY = -60f;

	public float maximumY = 60f;

	public MouseLook()
	{
	}

	private void Update()
	{
		if (this.axes == RotationAxes.MouseXAndY)
		{
			float rotationX = base.transform.localEulerAngles.y + Input.GetAxis("Mouse X") * this.sensitivityX;
			this.rotationY += Input.GetAxis("Mouse Y") * this.sensitivityY;
			this.rotationY = Mathf.Clamp(this.rotationY, this.minimumY, this.maximumY);
			// Pitch is negated so moving the mouse up looks up; rotationY 30 becomes an X angle of
			// -30.
			base.transform.localEulerAngles = new Vector3(-this.rotationY, rotationX, 0f);
		}
		else if (this.axes == RotationAxes.MouseX)
		{
			base.transform.Rotate(0f, Input.GetAxis("Mouse X") * this.sensitivityX, 0f);
		}
		else
		{
			this.rotationY += Input.GetAxis("Mouse Y") * this.sensitivityY;
			this.rotationY = Mathf.Clamp(this.rotationY, this.minimumY, this.maximumY);
			base.transform.localEulerAngles = new Vector3(-this.rotationY, base.transform.localEulerAngles.y, 0f);
		}
	}

	private void Start()
	{
		// Freezing rotation keeps physics from turning a Rigidbody against the mouse-driven
		// rotation.
		if (base.GetComponent<Rigidbody>())
		{
			base.GetComponent<Rigidbody>().freezeRotation = true;
		}
	}
}
