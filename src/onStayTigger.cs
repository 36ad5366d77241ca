using UnityEngine;

public class onStayTigger : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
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
        // Stopped every frame, so a Play from OnTriggerEnter lasts only until the next Update.
        GameObject.Find("PurpleParticle").GetComponent<ParticleSystem>().Stop();
	}
}
