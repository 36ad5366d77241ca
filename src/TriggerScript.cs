/*
 * Reacts when the tape enters a trigger whose tag matches its own ("1", "2" or "3"). It pans the
 * camera with iTween, removes the tape's drag component, hides the left indicator and plays a
 * sound. Stages 1 and 2 retag the tape for the next trigger, and when the pan ends counterPlusPlus
 * restores dragging and raises the shared tapeCounter. Stage 3 calls buttonActive instead, and
 * Update keeps the tape right of each stage's left edge.
 */
using UnityEngine;
using UnityEngine.UI;

public class TriggerScript : MonoBehaviour {

	/// <summary>
	/// Static, so every TriggerScript instance shares it; counterPlusPlus raises it from 1 to 2 to
	/// 3, choosing Update's clamp.
	/// </summary>
	public static int tapeCounter = 1;

	public GameObject center;
	public GameObject right;
	public GameObject left;

	public GameObject tape;

	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter(Collider col){

		// Both tags must match, so only the current stage's trigger reacts to the tape.
		if(col.gameObject.tag == "1" && gameObject.tag == "1"){
			iTween.MoveTo(GameObject.Find ("Camera"),iTween.Hash("x",-1.9f,"y",0.82f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","counterPlusPlus","oncompleteTarget",gameObject));

			// Stops the player dragging the tape during the pan; counterPlusPlus adds a new drag
			// component when the pan completes.
			Destroy (GameObject.Find("tape").GetComponent<Level1_Drag>());

			// Component.tag sets the tape object's tag, so it now matches only trigger "2".
			GameObject.Find("tape").GetComponent<SpriteRenderer>().tag = "2";

			GameObject.Find("indicatorLeft").GetComponent<SpriteRenderer>().color = new Color( 1f, 1f, 1f, 0 );

			AudioScript.instance.playMusic(10);

			GameObject.Find("Hit_01").GetComponent<ParticleSystem> ().Play();
		}

		if(col.gameObject.tag == "2" && gameObject.tag == "2"){
			iTween.MoveTo(GameObject.Find ("Camera"),iTween.Hash("x",4.24f,"y",0.82f,"time",2f,"easetype",iTween.EaseType.linear,"oncomplete","counterPlusPlus","oncompleteTarget",gameObject));
			
			Destroy (GameObject.Find("tape").GetComponent<Level1_Drag>());

			GameObject.Find("indicatorLeft").GetComponent<SpriteRenderer>().color = new Color( 1f, 1f, 1f, 0 );

			GameObject.Find("tape").GetComponent<SpriteRenderer>().tag = "3";

			AudioScript.instance.playMusic(10);

			GameObject.Find("Hit_04").GetComponent<ParticleSystem> ().Play();
		}

		if(col.gameObject.tag == "3" && gameObject.tag == "3"){
			iTween.MoveTo(GameObject.Find ("Camera"),iTween.Hash("x",-9.57f,"y",0.82f,"time",2f,"delay",1f,"easetype",iTween.EaseType.linear,"oncomplete","buttonActive","oncompleteTarget",gameObject));

			Destroy (GameObject.Find("tape").GetComponent<Level1_Drag>());

			GameObject.Find("indicatorLeft").GetComponent<SpriteRenderer>().color = new Color( 1f, 1f, 1f, 0 );

			GameObject.Find("tapeButton").GetComponent<Image>().color = new Color( 1f,1f,1f,0);

			AudioScript.instance.playMusic(10);

			GameObject.Find("DepthMask").transform.localPosition = new Vector3(-45.5f,-0.9f,1f);

			GameObject.Find("tape").transform.localPosition = new Vector3(13.96f,0.65f,-1f);
		}
	}

	/// <summary>
	/// Called by iTween when a pan completes; it also applies Update's clamp at once. For example,
	/// after the first pan tapeCounter becomes 2 and a tape at x -7 moves to -6.21.
	/// </summary>
	void counterPlusPlus(){

		GameObject.Find("indicator").GetComponent<SpriteRenderer>().color = new Color( 1f, 1f, 1f, 1 );

		tapeCounter ++;
		
		print(tapeCounter);

		GameObject.Find("tape").AddComponent<Level1_Drag>();

		if(tapeCounter == 2){
			if(GameObject.Find("tape").transform.localPosition.x <= -6.24){
				GameObject.Find("tape").transform.localPosition = new Vector3(-6.21f,0.6f,-1f);
			}
		}


		if(tapeCounter == 3){
			if(GameObject.Find("tape").transform.localPosition.x <= 0.01000071){
				GameObject.Find("tape").transform.localPosition = new Vector3(0.03000069f,0.65f,-1f);
			}
		}
	}

	/// <summary>
	/// Runs when the final pan ends, which starts after a one second delay.
	/// </summary>
	void buttonActive(){
		center.SetActive(true);
		right.SetActive(false);
		left.SetActive(true);
		GameObject.Find("Right").GetComponent<Button>().interactable = true;
	}

	// Update is called once per frame
	void Update () {
		// Each frame, in stage 2 a tape at x -6.24 or less is put back at -6.21.
		if(tapeCounter == 2){
			if(tape.transform.localPosition.x <= -6.24){
				tape.transform.localPosition = new Vector3(-6.21f,0.6f,-1f);
			}
		}
		

		if(tapeCounter == 3){
			if(tape.transform.localPosition.x <= 0.01000071){
				tape.transform.localPosition = new Vector3(0.03000069f,0.65f,-1f);
			}
		}

	}
}
