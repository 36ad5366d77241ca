/*
 * Reparents the object carrying this component once, in Start, to a parent picked by an exact,
 * case-sensitive match on the object's own name. A name that matches no branch leaves the
 * hierarchy untouched. Each target is looked up with GameObject.Find, which only sees active
 * objects, so a missing or inactive parent makes the .transform access throw.
 */
using UnityEngine;

public class childScript : MonoBehaviour {

 
		
		void Start (){
			
			if((gameObject.transform.name.Equals("laptop1foamLeft"))||(gameObject.transform.name.Equals("laptop1foamRight"))){
				// Setting transform.parent keeps the child's world position, so the foam stays
				// where it was placed and from then on moves with the laptop it is attached to.
				transform.parent = GameObject.Find("GreyLaptop").transform;
	    }
			
			//////foam
			
			if((gameObject.transform.name.Equals("laptop1foamLeft2"))||(gameObject.transform.name.Equals("laptop1foamRight2"))){
				transform.parent = GameObject.Find("BlackLaptop").transform;
			}
			
			if(gameObject.transform.name.Equals("Laptop1Upper")){
				transform.parent = GameObject.Find("Laptop1Lower").transform;
			}
			
			if(gameObject.transform.name.Equals("Laptop2Upper")){
				transform.parent = GameObject.Find("Laptop2Lower").transform;
			}
			
			if(gameObject.transform.name.Equals("Laptop3Upper")){
				transform.parent = GameObject.Find("Laptop3Lower").transform;
			}
			
			if((gameObject.transform.name.Equals("screw11"))||(gameObject.transform.name.Equals("screw21"))){
				transform.parent = GameObject.Find("Laptop1Lower").transform;
			}
			
			if((gameObject.transform.name.Equals("screw31"))||(gameObject.transform.name.Equals("screw41"))){
				transform.parent = GameObject.Find("Laptop2Lower").transform;
			}
			
			if((gameObject.transform.name.Equals("screw51"))||(gameObject.transform.name.Equals("screw61"))){
				transform.parent = GameObject.Find("Laptop3Lower").transform;
			}
			
			// Four layer names all share one parent, so moving or tweening RightChild carries
			// every layer with it.
			if(gameObject.transform.name.Equals("UpperLayer")){
				transform.parent = GameObject.Find("RightChild").transform;
			}
			
			if(gameObject.transform.name.Equals("LowerLayer")){
				transform.parent = GameObject.Find("RightChild").transform;
			}
			
			if(gameObject.transform.name.Equals("UpperLayer1")){
				transform.parent = GameObject.Find("RightChild").transform;
			}
			
			if(gameObject.transform.name.Equals("LowerLayer1")){
				transform.parent = GameObject.Find("RightChild").transform;
			}
			
		
		}
		
		// Update is called once per frame
		void Update () {

		
		
	}
}
