using UnityEngine;

public class anitRotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
		gameObject.transform.Rotate(new Vector3 (0, 0, 5)); //just a slight forward angle to emphasise the rotation
		// Turns to z 15000 at 150 degrees per second, roughly 100 seconds of steady spin.
		iTween.RotateTo(gameObject, iTween.Hash("z", 15000f, "speed", 150f, "easeType", iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
