using UnityEngine;

public class onStayTigger : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Stopped once here, so the particle shows only after a purple contact plays it.
        GameObject.Find("PurpleParticle").GetComponent<ParticleSystem>().Stop();
	}

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "purple" & gameObject.tag=="purple")
        {
            GameObject.Find("PurpleParticle").GetComponent<ParticleSystem>().Play();
        }
        print("onStay");
    }
        
	
	// Update is called once per frame
	void Update () {
	
	}
}
