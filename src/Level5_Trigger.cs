/*
 * Drives a match puzzle from trigger hits on whichever object carries this script, choosing the
 * stage by that object's own name: strike the match box, light three drums, then hand control to
 * the crane buttons. Progress lives in Level5_Drag's static StickCounter, which each accepted hit
 * advances. While the match tweens away from the box, its Level5_Drag component is removed, and
 * step1, called by iTween when the move finishes, adds a fresh one. Each used object's collider is
 * switched off so it counts once.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Level5_Trigger : MonoBehaviour {

	//objects to controll blocks if matches stick on one of them
	public GameObject craneButtons;
	public GameObject craneRight;
	public GameObject craneLeft;
	public GameObject craneUp;
	public GameObject craneDown;

	// Use this for initialization
	void Start () {
		print (Level5_Drag.StickCounter);
	}

	/// <summary>
	/// Stage is chosen by the shared static Level5_Drag.StickCounter: 0 means the match box is
	/// still to be struck, 1 to 4 means the drums are being lit.
	/// </summary>
	void OnTriggerEnter(Collider other) {

		//if matches stick on the matches-box (in the beginning)

		if (name == "MatchBox" && Level5_Drag.StickCounter == 0)
		{
			// The branch is chosen by this object's name, not by what entered it; turning off the
			// box collider keeps the box from firing again.
			GameObject.Find("MatchBox").GetComponent<BoxCollider>().enabled = false;
			// Removing the drag component stops the player moving the match during the tween
			// below, and step1 restores it when iTween calls back.
			Destroy (GameObject.Find ("matcheks").GetComponent<Level5_Drag> ());
			GameObject.Find ("indicator").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0);
			// Snapping to a fixed start point first makes the tween path the same wherever the
			// match was dropped.
			GameObject.Find("matcheks").transform.localPosition = new Vector2(-5.03f,-1.01f);
			iTween.MoveTo(GameObject.Find("matcheks"), iTween.Hash("x", -6.04f, "y", -1.83f, "time", 1f, "delay", 0.1f, "easetype", iTween.EaseType.linear, "oncomplete", "step1", "oncompleteTarget",gameObject));
		    // 0 becomes 1, which sends every later hit to the drum stage.
		    Level5_Drag.StickCounter++; print (Level5_Drag.StickCounter);
			// The mobile fire starts half a second after the strike, partway through the
			// one-second move that begins after a 0.1 second delay.
			StartCoroutine(stickParticle());
			AudioScript.instance.playMusic(10);
			GameObject.Find("Hit_01").GetComponent<ParticleSystem>().Play ();
		}

		//use matches on the chemical boxes

		else if (Level5_Drag.StickCounter > 0 && Level5_Drag.StickCounter < 5)  
		{
			// Only the drum whose name matches this object runs its block, and its collider is
			// turned off so the same drum can't advance the counter twice.
			if (name == "Drum1")
			{
				GameObject.Find("Drum1").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find ("indicator3").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0);
				GameObject.Find("fire111").GetComponent<ParticleSystem>().Play ();
				Level5_Drag.StickCounter++;print (Level5_Drag.StickCounter);
				// Drum1 feeds check3, Drum2 feeds check2 and Drum3 feeds check1, matching
				// indicator3, indicator2 and indicator1.
				Level5_Drag.check3++;
				AudioScript.instance.playMusic(10);
				GameObject.Find("Hit_01").GetComponent<ParticleSystem>().Play ();
			}
			if (name == "Drum2")
			{
				GameObject.Find("Drum2").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find ("indicator2").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0);
				GameObject.Find("fire22").GetComponent<ParticleSystem>().Play ();
				Level5_Drag.check2++;
				Level5_Drag.StickCounter++;print (Level5_Drag.StickCounter);
				AudioScript.instance.playMusic(10);
				GameObject.Find("Hit_01").GetComponent<ParticleSystem>().Play ();
			}
			if (name == "Drum3")
			{
				GameObject.Find("Drum3").GetComponent<BoxCollider>().enabled = false;
				GameObject.Find ("indicator1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0);
				GameObject.Find("fire3").GetComponent<ParticleSystem>().Play ();
				Level5_Drag.StickCounter++;print (Level5_Drag.StickCounter);
				Level5_Drag.check1++;
				AudioScript.instance.playMusic(10);
				GameObject.Find("Hit_01").GetComponent<ParticleSystem>().Play ();
			}

			// Counter trace: the box makes 1, then the three drums make 2, 3 and 4, so this runs
			// in the same call that lit the last drum, whichever drum it was.
			if (Level5_Drag.StickCounter == 4)
			{
				iTween.MoveTo (GameObject.Find("MatchBox"), iTween.Hash("x", -4.43f, "y", -6.09f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompleteTarget", gameObject));
				GameObject.Find ("matcheks").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0);
				// No callback re-adds the drag component here, so the match can no longer be
				// dragged after this point.
				Destroy (GameObject.Find ("matcheks").GetComponent<Level5_Drag> ());
				// Stops the fire that stickParticle started.
				GameObject.Find("FireMobileLeft").GetComponent<ParticleSystem>().Stop ();
				GameObject.Find ("indicator1").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0);
				GameObject.Find ("indicator2").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0);
				GameObject.Find ("indicator3").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0);

				// The crane controls appear with down hidden and the other three buttons shown but
				// not clickable.
				craneButtons.SetActive(true);
				craneDown.SetActive(false);

				GameObject.Find ("Craneright").GetComponent<Button>().interactable = false;
				GameObject.Find ("Craneleft").GetComponent<Button>().interactable = false;
				GameObject.Find ("Craneup").GetComponent<Button>().interactable = false;
			

				AudioScript.instance.playMusic(10);
				GameObject.Find("Hit_01").GetComponent<ParticleSystem>().Play ();
			}
		}


	}
	//mobile fire particle on matches activating 
	IEnumerator stickParticle()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("FireMobileLeft").GetComponent<ParticleSystem>().Play ();
	}

	//reactivation of Level5_Drag component on matches (step1 in function animation) for to do other libMove method 
	void step1()
	{
		// iTween calls this by name through oncomplete with this object as target, so the method
		// name must match the "step1" string in the MatchBox branch.
		GameObject.Find("matcheks").AddComponent<Level5_Drag>();
	}
		


	void Update () {

	}
}
