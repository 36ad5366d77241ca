/*
 * Handles 2D trigger contacts on this object: whatever enters is destroyed, and if its name is
 * crack1 through crack11 the scene particle systems tied to that crack start playing. The mapping
 * is fixed in the branches, one to three particle objects per crack (crack1 plays crackParticle1
 * and 2, crack2 plays 3 to 5, crack6 plays 10 to 12, and so on up to crack11 with 19 and 20). Each
 * system is started only if it is not already playing, so repeated hits do not call Play again.
 */
using UnityEngine;

public class CollisionScript : MonoBehaviour {

	public CollisionScript()
	{
		
	}

	void Start () 
	{
	
	}
	/// <summary>
	/// Needs a 2D collider set as trigger on one of the two objects; every entering object is
	/// destroyed whatever its name, and names other than crack1 to crack11 trigger nothing further.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{
		Debug.Log("Trigger "+gameObject.name);
		Debug.Log("Trigger "+other.gameObject.name);
		// Unity defers Destroy until the end of the frame, so other's name is still readable in
		// the checks below.
		Destroy (other.gameObject);

		if(other.transform.name == "crack1")
		{
			Debug.Log("crack1*******");

			// GameObject.Find only returns active objects; if a crackParticle object is missing or
			// inactive, the call yields null and GetComponent throws, stopping the rest of this
			// method.
			if(!GameObject.Find("crackParticle1").GetComponent<ParticleSystem>().isPlaying)
			{
				GameObject.Find("crackParticle1").GetComponent<ParticleSystem>().Play();
			}
			if(!GameObject.Find("crackParticle2").GetComponent<ParticleSystem>().isPlaying)
			{
				GameObject.Find("crackParticle2").GetComponent<ParticleSystem>().Play();
			}
		}
		else if(other.transform.name == "crack2")
		{
			// The three crack2 systems each get their own isPlaying check, so one that is already
			// running does not keep the others from starting.
			if(!GameObject.Find("crackParticle3").GetComponent<ParticleSystem>().isPlaying)
			{
				GameObject.Find("crackParticle3").GetComponent<ParticleSystem>().Play();
			}
			Debug.Log("crack2");

			if(!GameObject.Find("crackParticle4").GetComponent<ParticleSystem>().isPlaying)
			{
				GameObject.Find("crackParticle4").GetComponent<ParticleSystem>().Play();
			}
			if(!GameObject.Find("crackParticle5").GetComponent<ParticleSystem>().isPlaying)
			{
				GameObject.Find("crackParticle5").GetComponent<ParticleSystem>().Play();
			}
		}
		else if(other.transform.name == "crack3")
		{
			if(!GameObject.Find("crackParticle6").GetComponent<ParticleSystem>().isPlaying)
			{
				GameObject.Find("crackParticle6").GetComponent<ParticleSystem>().Play();
			}

		}
		else if(other.transform.name == "crack4")
		{
			if(!GameObject.Find("crackParticle7").GetComponent<ParticleSystem>().isPlaying)
			{
				GameObject.Find("crackParticle7").GetComponent<ParticleSystem>().Play();
			}
			if(!GameObject.Find("crackParticle8").GetComponent<ParticleSystem>().isPlaying)
			{
				GameObject.Find("crackParticle8").GetComponent<ParticleSystem>().Play();
			}
		}
		else if(other.transform.name == "crack5")
		{
			if(!GameObject.Find("crackParticle9").GetComponent<ParticleSystem>().isPlaying)
			{
				GameObject.Find("crackParticle9").GetComponent<ParticleSystem>().Play();
			}
		}
		else if(other.transform.name == "crack6")
		{
			if(!GameObject.Find("crackParticle10").GetComponent<ParticleSystem>().isPlaying)
			{
				GameObject.Find("crackParticle10").GetComponent<ParticleSystem>().Play();
			}
			if(!GameObject.Find("crackParticle11").GetComponent<ParticleSystem>().isPlaying)
			{
				GameObject.Find("crackParticle11").GetComponent<ParticleSystem>().Play();
			}
			if(!GameObject.Find("crackParticle12").GetComponent<ParticleSystem>().isPlaying)
			{
				GameObject.Find("crackParticle12").GetComponent<ParticleSystem>().Play();
			}
		}
		else if(other.transform.name == "crack7")
		{
			if(!GameObject.Find("crackParticle13").GetComponent<ParticleSystem>().isPlaying)
			{
				GameObject.Find("crackParticle13").GetComponent<ParticleSystem>().Play();
			}
			if(!GameObject.Find("crackParticle14").GetComponent<ParticleSystem>().isPlaying)
			{
				GameObject.Find("crackParticle14").GetComponent<ParticleSystem>().Play();
			}
		}
		else if(other.transform.name == "crack8")
		{
			if(!GameObject.Find("crackParticle15").GetComponent<ParticleSystem>().isPlaying)
			{
				GameObject.Find("crackParticle15").GetComponent<ParticleSystem>().Play();
			}
		}
		else if(other.transform.name == "crack9")
		{
			if(!GameObject.Find("crackParticle16").GetComponent<ParticleSystem>().isPlaying)
			{
				GameObject.Find("crackParticle16").GetComponent<ParticleSystem>().Play();
			}
		}
		else if(other.transform.name == "crack10")
		{
			if(!GameObject.Find("crackParticle17").GetComponent<ParticleSystem>().isPlaying)
			{
				GameObject.Find("crackParticle17").GetComponent<ParticleSystem>().Play();
			}
			if(!GameObject.Find("crackParticle18").GetComponent<ParticleSystem>().isPlaying)
			{
				GameObject.Find("crackParticle18").GetComponent<ParticleSystem>().Play();
			}
		}
		else if(other.transform.name == "crack11")
		{
			if(!GameObject.Find("crackParticle19").GetComponent<ParticleSystem>().isPlaying)
			{
				GameObject.Find("crackParticle19").GetComponent<ParticleSystem>().Play();
			}
			if(!GameObject.Find("crackParticle20").GetComponent<ParticleSystem>().isPlaying)
			{
				GameObject.Find("crackParticle20").GetComponent<ParticleSystem>().Play();
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
