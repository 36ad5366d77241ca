/*
 * Handles two hint arrows and the exit to FinalScene. downArrow1 and downArrow2 run the same reset
 * on indicator and on indicator1. nextLevel clears Brs.childCounter before it loads.
 */
using UnityEngine;

public class Level6 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Camera.main.aspect=1.5f;

			
	
	}
	
	/// <summary>
	/// Restores full alpha, stops the indicator's tweens and removes any DownArrowEffect or
	/// LeftArrowEffect. It then moves the indicator to (pX, pY) and adds a new DownArrowEffect, so
	/// each call restarts the arrow from the same state.
	/// </summary>
	public void downArrow1(float pX,float pY){
		
		Debug.Log ("in down arrow");
		GameObject.Find ("indicator").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
		iTween.Stop (GameObject.Find ("indicator"));
		if (GameObject.Find ("indicator").GetComponent<DownArrowEffect> () != null) {
			Destroy(GameObject.Find ("indicator").GetComponent<DownArrowEffect> ());
		}
		
		if (GameObject.Find ("indicator").GetComponent<LeftArrowEffect> () != null) {
			Destroy(GameObject.Find ("indicator").GetComponent<LeftArrowEffect> ());
		}
		GameObject.Find ("indicator").transform.position = new Vector2(pX,pY);
		GameObject.Find ("indicator").AddComponent<DownArrowEffect> ();
	}
	/// <summary>
	/// Does the same steps as downArrow1 on indicator1, so the two arrows can be shown and moved
	/// separately.
	/// </summary>
	public void downArrow2(float pX,float pY){
		Debug.Log ("in down arrow");
		GameObject.Find ("indicator1").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
		iTween.Stop (GameObject.Find ("indicator1"));
		if (GameObject.Find ("indicator1").GetComponent<DownArrowEffect> () != null) {
			Destroy (GameObject.Find ("indicator1").GetComponent<DownArrowEffect> ());
		}
		
		if (GameObject.Find ("indicator1").GetComponent<LeftArrowEffect> () != null) {
			Destroy (GameObject.Find ("indicator1").GetComponent<LeftArrowEffect> ());
		}
		GameObject.Find ("indicator1").transform.position = new Vector2 (pX, pY);
		GameObject.Find ("indicator1").AddComponent<DownArrowEffect> ();
	}

	public void nextLevel(){
		Brs.childCounter=0;
		Application.LoadLevel ("FinalScene");
	}
	void Update () {
		Screen.orientation=ScreenOrientation.LandscapeLeft;
	}
}
