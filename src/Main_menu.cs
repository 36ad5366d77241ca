/*
 * Animates the menu in. Start tweens the play button, the rate button and the title over one
 * second and the roller over three, and callbacks take over when the title and roller land.
 * nextLevel and rateus serve as button targets.
 */
using UnityEngine;

public class Main_menu : MonoBehaviour {


	// Use this for initialization
	void Start () {

		Camera.main.aspect=1.5f;
		iTween.MoveTo (GameObject.Find("PlayButton"), iTween.Hash ("x", 0.1940145f, "y", -1.45f, "time",1f,"Islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","","oncompleteTarget",this.gameObject));
		iTween.MoveTo (GameObject.Find("RateUsButton"), iTween.Hash ("x", 1.27f, "y", -1.48f,"time",1f,"Islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","","oncompleteTarget",this.gameObject));
		iTween.MoveTo (GameObject.Find("Title"), iTween.Hash ("x", -1.41f, "y",1.59f, "time",1f,"Islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","effect","oncompleteTarget",this.gameObject));
		// When the roller arrives, tyre pauses any iTween running on tyreLeft and TyreRight.
		iTween.MoveTo (GameObject.Find("roller"), iTween.Hash ("x", -2.451417f, "y",-0.3092719f, "time",3f,"Islocal",true,"easetype",iTween.EaseType.linear,"oncomplete","tyre","oncompleteTarget",this.gameObject));

	}
	void tyre(){

		iTween.Pause (GameObject.Find("tyreLeft"));
		iTween.Pause (GameObject.Find("TyreRight"));
	}
	/// <summary>
	/// Called when the title tween finishes, so its DownArrowEffect starts only after the title has
	/// landed.
	/// </summary>
	void effect(){

		GameObject.Find("Title").AddComponent<DownArrowEffect> ();
	}
	public void nextLevel(){
		Application.LoadLevel ("Selection");
	}
	public void rateus(){
		TsAdsManager.RateUs ();
	}
	// Update is called once per frame
	void Update () {
		Screen.orientation=ScreenOrientation.LandscapeLeft;
	}
}
