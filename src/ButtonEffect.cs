using UnityEngine;

/// <summary>
/// Rocks the object back and forth on z, starting from an offset of +5 degrees and swinging toward
/// -5 degrees.
/// </summary>
public class ButtonEffect : MonoBehaviour {

	public ButtonEffect ()
	{  
	}

	// Use this for initialization
	void Start () {
		gameObject.transform.Rotate(new Vector3(0, 0, 5));
		iTween.RotateTo(gameObject, iTween.Hash ("z", -5f, "loopType", iTween.LoopType.pingPong, "speed", 45f, "easeType", iTween.EaseType.linear));
	
	}
	
	// Update is called once per frame
	void Update () 
	{

	}
}
