/*
 * Tests three small scripts on their own: scene2_button opening the shirt rack and copying the
 * worn shirt, MouseLook turning in its three axis modes, and ListBank's list of ten entries.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Shirt picking, mouse look and the list bank.
/// </summary>
public class SmallScriptsTests
{
	[Fact]
	public void ButtonOpensTheShirtsAndTheShirtIsCopiedToAllTen()
	{
		Sprite shirt = new Sprite("shirt");
		Play.Open(() =>
		{
			Play.Make("outerShirts").transform.localScale = new Vector3(0f, 0f, 1f);
			Play.Make("shirtweared").GetComponent<SpriteRenderer>().sprite = shirt;
			for (int i = 1; i <= 10; i++)
			{
				Play.Make("ShirtsObjects1 (" + i + ")");
			}
			Play.Make("button1", -4f, 0f).AddComponent<scene2_button>();
			Play.Make("Shirt1", 4f, 0f).AddComponent<scene2_button>();
		});
		Play.Sprite("shirtweared").enabled = false;
		GameObject button = Play.Find("button1");
		Host.Press(button);
		Assert.False(Cursor.visible);
		// The button is moved while held. After release it must be back at its start, (-4, 0),
		// with the cursor visible again and the rack scaled up from 0 to 1.
		button.transform.position = new Vector3(1f, 1f, 0f);
		Host.StepSeconds(0.5f);
		Host.Release(button);
		Assert.True(Cursor.visible);
		Assert.Equal(new Vector3(-4f, 0f, 0f), button.transform.position);
		Assert.Equal(new Vector3(1f, 1f, 1f), Play.Find("outerShirts").transform.localScale);

		Host.Press(Play.Find("Shirt1"));
		Assert.True(Play.Sprite("shirtweared").enabled);
		Assert.All(Enumerable.Range(1, 10), i => Assert.Same(shirt, Play.Sprite("ShirtsObjects1 (" + i + ")").sprite));
	}

	[Fact]
	public void MouseLookTurnsInEachModeWithinThePitchLimits()
	{
		MouseLook both = null, yaw = null, pitch = null;
		Play.Open(() =>
		{
			both = Play.Make("both").AddComponent<MouseLook>();
			yaw = Play.Make("yaw").AddComponent<MouseLook>();
			yaw.axes = MouseLook.RotationAxes.MouseX;
			pitch = Play.Make("pitch").AddComponent<MouseLook>();
			pitch.axes = MouseLook.RotationAxes.MouseY;
		});
		Input.SetAxis("Mouse X", 1f);
		Input.SetAxis("Mouse Y", 2f);
		// With Mouse X at 1 and Mouse Y at 2 for three frames, the expected yaw of 45 and pitch of
		// -60 (read as 300) come to 15 and 20 degrees a frame.
		Host.Step(3);
		Assert.True(both.GetComponent<Rigidbody>().freezeRotation);
		Assert.Equal(new Vector3(300f, 45f, 0f), both.transform.localEulerAngles);
		Assert.Equal(new Vector3(0f, 45f, 0f), yaw.transform.localEulerAngles);
		Assert.Equal(new Vector3(300f, 0f, 0f), pitch.transform.localEulerAngles);
		// One frame at -10 would swing the pitch far past 60, so the expected 60 is the pitch
		// limit; the yaw moves on by 15 to 60.
		Input.SetAxis("Mouse Y", -10f);
		Host.Step();
		Input.SetAxis("Mouse X", 0f);
		Input.SetAxis("Mouse Y", 0f);
		Assert.Equal(new Vector3(60f, 60f, 0f), both.transform.localEulerAngles);
		Assert.Equal(new Vector3(60f, 0f, 0f), pitch.transform.localEulerAngles);
	}

	[Fact]
	public void ListBankGivesOneToTenAndThrowsPastTheEnd()
	{
		Play.Open(() => Play.Make("bank").AddComponent<ListBank>());
		// Indexes 0 to 9 give "1" to "10", and index 10 is expected to throw.
		Assert.Equal(Enumerable.Range(1, 10).Select(i => i.ToString()), Enumerable.Range(0, 10).Select(ListBank.Instance.getListContent));
		Assert.Equal(10, ListBank.Instance.getListLength());
		Assert.Throws<IndexOutOfRangeException>(() => ListBank.Instance.getListContent(10));
	}
}
