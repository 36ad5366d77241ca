using UnityEngine;

/// <summary>
/// Pulses the object's x scale between its current size and 0.98 for as long as it exists.
/// </summary>
public class ArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		iTween.ScaleTo(gameObject, iTween.Hash("x",0.98,"loopType",iTween.LoopType.pingPong,"speed",0.1f,"easeType",iTween.EaseType.linear));
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
