using UnityEngine;

public class antiClockRotation : MonoBehaviour
{



	// Use this for initialization
	void Start()
	  {
		  // Tilts the object 5 degrees, then spins it to z 15000 at speed 25 with linear easing,
		  // which keeps the rate steady.
		  gameObject.transform.Rotate (new Vector3(0,0,5));
			  iTween.RotateTo(gameObject,iTween.Hash("z",15000f,"speed",25f,"easeType",iTween.EaseType.linear));
		



		
	      
		
		
	}
	
	// Update is called once per frame
	void Update()
	  {
			
		
	}
}
