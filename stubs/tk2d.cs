// Stand-in for the 2D Toolkit plug-in (not its code): the sprite, text and button members the game's
// scripts use. Nothing is drawn; a button is clicked through the host's mouse.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public Color color = Color.white;
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
}

public class tk2dSpriteCollectionData : MonoBehaviour { }

/// <summary>A click on its object (mouse down, then up) sends messageName to targetObject while the button is enabled.</summary>
public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName = "";
	bool down;

	void OnMouseDown() { down = true; }

	void OnMouseUp()
	{
		if (down && targetObject != null && messageName != "") targetObject.SendMessage(messageName);
		down = false;
	}
}
