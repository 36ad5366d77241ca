/*
 * Runs a two-step brushing sequence keyed by the static childCounter. The object named "brush"
 * must touch "childDown" while the counter is 0, then "childUp1" while it is 1. Each hit disables
 * that target's collider and removes the brush's Level6_Drag. It then snaps the brush to the left,
 * tweens the brush, a depth mask and the camera, and increments the counter. When the brush tween
 * ends, iTween calls complete1, which pans the camera back. Depending on the counter, it then
 * either makes the brush draggable again or hides it and slides in the foot path.
 */
using UnityEngine;

public class Brs : MonoBehaviour {

	/// <summary>
	/// Static, so the value is shared by every Brs instance and this class never resets it.
	/// </summary>
	public static int childCounter = 0;
	// Use this for initialization
	void Start () {

		print("childCounter "+childCounter);
	
	}

	void OnTriggerEnter(Collider other)
	{

		// The counter check enforces order, so touching childUp1 before the childDown step has run
		// does nothing.
		if(gameObject.name == "brush" && other.gameObject.name == "childUp1" &&  childCounter == 1)
		{

			GameObject.Find("indicator").GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f,0f);
			GameObject.Find("brush").GetComponent<SpriteRenderer>().sortingOrder = 14;
			// Disabling the target's collider stops a second contact from running this step again.
			GameObject.Find("childUp1").GetComponent<BoxCollider>().enabled = false;
			// Removing the drag component stops the player from moving the brush while its tween
			// runs; complete1 adds it back after the first step.
			Destroy( GameObject.Find("brush").GetComponent<Level6_Drag>() );
			GameObject.Find("brush").transform.localPosition = new Vector3(-14.05f,1.10f,-4f);

			iTween.MoveTo(GameObject.Find("brush"),iTween.Hash("x",  14.83f,"y",1.11f,"time",5f, "easetype", iTween.EaseType.easeInOutExpo,"oncomplete", "complete1", "oncompleteTarget", gameObject));
			iTween.MoveTo(GameObject.Find("DepthMask1"),iTween.Hash("x",  28.17491f,"y",0.5846346f,"z",-0.643751f,"time",5.2f,"delay",0.01f, "easetype", iTween.EaseType.easeInOutExpo,"oncomplete","", "oncompleteTarget", gameObject));
			iTween.MoveTo(GameObject.Find("Main Camera"),iTween.Hash("x",  4.1f,"y",0.82f,"z",-5f,"time",4f, "easetype", iTween.EaseType.easeInOutExpo,"oncomplete","", "oncompleteTarget", gameObject));

				// After this second step the counter is 2, so complete1 hides the brush and brings
				// in the foot path.
				childCounter++;
			print("childCounter "+childCounter);
			AudioScript.instance.playMusic(10);
			GameObject.Find("Hit_01").GetComponent<ParticleSystem>().Play();
		}
		if(gameObject.name == "brush" && other.gameObject.name == "childDown" &&  childCounter == 0)
		{

			GameObject.Find("indicator").GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f,0f);
			GameObject.Find("childDown").GetComponent<BoxCollider>().enabled = false;
			GameObject.Find("brush").GetComponent<SpriteRenderer>().sortingOrder = 14;
			Destroy( GameObject.Find("brush").GetComponent<Level6_Drag>() );
			GameObject.Find("brush").transform.localPosition = new Vector3(-14.05f,-1.59f,-4f);		


			iTween.MoveTo(GameObject.Find("brush"),iTween.Hash("x",  14.83f,"y", -1.59f,"time",5f, "easetype", iTween.EaseType.easeInOutExpo,"oncomplete", "complete1", "oncompleteTarget", gameObject));
			iTween.MoveTo(GameObject.Find("DepthMask2"),iTween.Hash("x",  33f,"y",-2.194624f,"z",4.219864f,"time",6.5f,"delay",0.01f, "easetype", iTween.EaseType.easeInOutExpo,"oncomplete","", "oncompleteTarget", gameObject));
			iTween.MoveTo(GameObject.Find("Main Camera"),iTween.Hash("x",  4.1f,"y",0.82f,"z",-10f,"time",4f, "easetype", iTween.EaseType.easeInOutExpo,"oncomplete","", "oncompleteTarget", gameObject));

				// After this first step the counter is 1, which complete1 reads when it makes the
				// brush draggable again.
				childCounter++;
			print("childCounter "+childCounter);
			AudioScript.instance.playMusic(10);
			GameObject.Find("Hit_01").GetComponent<ParticleSystem>().Play();

		}

	}



	/// <summary>
	/// Public so that iTween's oncomplete, sent by name to this object, can reach it about 5 s
	/// after the hit.
	/// </summary>
	public void complete1(){

			iTween.MoveTo(GameObject.Find("Main Camera"),iTween.Hash("x",  -9.56f,"y",0.82f,"z",-10f,"time",2f, "easetype", iTween.EaseType.easeInOutExpo,"oncomplete","", "oncompleteTarget", gameObject));		


		if(childCounter == 1)
		{
			GameObject.Find("brush").transform.localPosition = new Vector3(-10.34f,-0.82f,-4f);		
			GameObject.Find("brush").AddComponent<Level6_Drag>();			
			AudioScript.instance.playMusic(10);
			GameObject.Find("Hit_05").GetComponent<ParticleSystem>().Play();
		}
		else if(childCounter == 2)
		{
			print ("ddddfdfd");
			// Setting alpha to 0 hides the brush once both steps are done.
			GameObject.Find("brush").GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f,0f);
			// When the foot path arrives, iTween calls addDrag, so the foot path becomes draggable
			// only after its move finishes.
			iTween.MoveTo(GameObject.Find("foot path"),iTween.Hash("x",  -9.75f,"y",-1.4f,"time",1f, "easetype", iTween.EaseType.easeInOutExpo,"oncomplete","addDrag", "oncompleteTarget", gameObject));	
			AudioScript.instance.playMusic(10);
			GameObject.Find("Hit_05").GetComponent<ParticleSystem>().Play();
		}

	}

	void addDrag()
	{
		GameObject.Find("foot path").AddComponent<Level6_Drag>();	
	}

	// Update is called once per frame
	void Update () {
	
	}
}
