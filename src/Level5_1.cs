/*
 * Sets up the drum-drag scene. Start fixes the aspect, adds the drag behaviour to Drum1 and shows
 * the indicator at (-9.18, 0.97). nextLevel clears the shared DrumCollision counter before it
 * loads Level5_2.
 */
using UnityEngine;

public class Level5_1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Camera.main.aspect=1.5f;
		print("werew");
		GameObject.Find("Drum1").AddComponent<Level5_1_Drag>();
		downArrow1(-9.18f,0.97f);

	}
	


	/// <summary>
	/// Resets the indicator before each use. It restores full alpha, stops its tweens and removes
	/// any old arrow effect, then moves it and adds a fresh DownArrowEffect.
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



	public void nextLevel(){
		DrumCollision.counter=0;
		Application.LoadLevel ("Level5_2");
	}
	void Update () {
		Screen.orientation=ScreenOrientation.LandscapeLeft;
	}

}
