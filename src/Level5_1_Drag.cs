using UnityEngine;

/// <summary>
/// The level's draggable object: while it is on an object, the object follows the mouse.
/// </summary>
public class Level5_1_Drag : Drag
{
}
