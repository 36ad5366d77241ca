/*
 * Ends this level: nextLevel saves progress, resets static counters on the level's scripts and
 * returns to Selection.
 */
using UnityEngine;

public class level22 : MonoBehaviour {

	// Use this for initialization
	
	void Start () {
		Camera.main.aspect = 1.5f;
		
	}
	public void nextLevel()

	{
		// Only raises the saved value, so replaying never relocks later levels; 2 unlocks Level3.
		if(PlayerPrefs.GetInt("Levels")<2)
		{
			PlayerPrefs.SetInt("Levels", 2);
		}
		ParentScript.MudScale = 1;
		MudScript.MudScale = 1;
		MudScript.counter = 0;
		ParentScript.counter = 0;
		BulldozerMove2.bulldozerCounter = 0;

		RollerMove.bulldozerCounter = 0;
		RollerMove.mudCounter = 0;
		Application.LoadLevel("Selection");
	}
	
	// Update is called once per frame
	void Update () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	
	}
}
