using UnityEngine;

/// <summary>
/// The level's draggable object: while it is on an object, the object follows the mouse.
/// </summary>
public class Level3_Drag : Drag
{
	/// <summary>
	/// Static, so it is shared by every draggable of the level and leads the spade through its loads.
	/// </summary>
	public static int spadeCounter;
}
