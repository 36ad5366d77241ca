using UnityEngine;

/// <summary>
/// Spins the object to 1080 degrees on z at 45 degrees per second, then loops from the start.
/// </summary>
public class LoopRotate : MonoBehaviour {

	public LoopRotate ()
	{  
	}
	// Use this for initialization
	void Start () {
		gameObject.transform.Rotate(new Vector3(0, 0, 0));
		iTween.RotateTo(gameObject, iTween.Hash ("z", 1080f, "loopType", iTween.LoopType.loop, "speed", 45f, "easeType", iTween.EaseType.linear));
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
