/*
 * Drags the object with the mouse in world space, keeping the grab offset, and raises down, move
 * and up events for listeners.
 */
using UnityEngine;

/// <summary>
/// OnMouse callbacks need a collider on the object.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour 
{
	
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	
	
	private Vector3 screenPoint;
	private Vector3 offset;
	private Vector3 myPosition;
	void Start () 
	{
		myPosition = transform.localPosition;
		
	}
	
	void OnMouseDown () 
	{
		// screenPoint is never assigned, so its z is 0 and the pointer is converted at zero depth
		// from the camera.
		offset = gameObject.transform.position -
			Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		
		if(ActionDownEvent != null)
			ActionDownEvent();
	}
	
	void OnMouseDrag()
	{
		
		Vector3 mousePoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		
		Vector3 worldPoint = Camera.main.ScreenToWorldPoint(mousePoint) + offset;
		
		gameObject.transform.position = new Vector3(worldPoint.x, worldPoint.y, 0);
		
		if(ActionMoveEvent != null)
			ActionMoveEvent();
	}
	
	
	void OnMouseUp()
	{
		Cursor.visible = true;
		
		if(ActionUpEvent != null)
			ActionUpEvent();
	}
}
