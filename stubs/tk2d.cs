// Stand-in for 2D Toolkit's tk2dButton and tk2dSpriteCollectionData.
using UnityEngine;

/// <summary>
/// A press on its object sends messageName to targetObject while the button is enabled.
/// </summary>
public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName = "";

	void OnMouseDown()
	{
		if (targetObject != null)
		{
			targetObject.SendMessage(messageName);
		}
	}
}

/// <summary>
/// Empty: only named by tk2dRuntime.ISpriteCollectionForceBuild.
/// </summary>
public class tk2dSpriteCollectionData
{
}
