using UnityEngine;

/// <summary>
/// The level's draggable object: while it is on an object, the object follows the mouse.
/// </summary>
public class Level5_Drag : Drag
{
	/// <summary>
	/// Static, so they are shared by every draggable of the level; Level5.nextLevel puts these values back.
	/// </summary>
	public static int check1 = 1, check2 = 1, check3 = 1, StickCounter = 0;
}
