/*
 * At start, detaches this object from its parent when its name is UpperLayer, LowerLayer,
 * UpperLayer1 or LowerLayer1; objects with other names keep their parent.
 */
using UnityEngine;

public class RemoveParent1 : MonoBehaviour    
{

   
    // Use this for initialization
void Start()    
    {
        if (gameObject.transform.name == "UpperLayer")
        {
            // Setting parent to null keeps the world position.
            transform.parent = null;
        }
        if (gameObject.transform.name == "LowerLayer")
        {
            transform.parent = null;
        }
        if (gameObject.transform.name == "UpperLayer1")
        {
            transform.parent = null;
        }
        if (gameObject.transform.name == "LowerLayer1")
        {
            transform.parent = null;
        }
    }

	  
	
    // Update is called once per frame
    void Update()    
    {
        		
    }
}
