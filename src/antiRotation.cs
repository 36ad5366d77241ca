using UnityEngine;

public class antiRotation : MonoBehaviour {
	
	
	
	// Use this for initialization
	void Start()
	  {
		  // Same as antiClockRotation but towards negative z and at speed 200, so it turns the
		  // other way and much faster.
		  gameObject.transform.Rotate (new Vector3(0,0,5));
			  iTween.RotateTo(gameObject,iTween.Hash("z",-15000f,"speed",200f,"easeType",iTween.EaseType.linear));
		
		
		
		
		
	}
	
	// Update is called once per frame
	void Update()
	  {
			
		
	}
}
