using UnityEngine;

/// <summary>
/// The level's draggable object: while it is on an object, the object follows the mouse.
/// </summary>
public class Level1_Drag : Drag
{
}
