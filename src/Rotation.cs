using UnityEngine;

/// <summary>
/// Makes one long spin to 15000 degrees on z at 200 degrees per second, about 75 seconds. It does
/// not loop.
/// </summary>
public class Rotation : MonoBehaviour {

	public Rotation ()
	{  
	}
	
	// Use this for initialization
	void Start () {
		gameObject.transform.Rotate(new Vector3(0, 0, 5));
		iTween.RotateTo(gameObject, iTween.Hash ("z", 15000f, "speed", 200f, "easeType", iTween.EaseType.linear));
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
