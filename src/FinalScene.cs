/*
 * Drives the final screen. On Start it fixes the camera aspect, shows a Chartboost ad through
 * TsAdsManager, slides the HomeButton, Replay and Rateus objects into place over one second, and
 * starts the tractor parade. truck1 and truck2 call each other through the oncomplete of the
 * camera tween, so the camera keeps panning between x -9.57 and 1.52 in 5-second legs while the
 * tractors are reset and sent across. Home, reset and rateUs load the MainManu or Selection scene
 * or call TsAdsManager.RateUs.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class FinalScene : MonoBehaviour
{
	
	// Use this for initialization
	void Start () 
    {
        // Sets the main camera's width-to-height ratio to 1.5 whatever the screen's own ratio is.
        Camera.main.aspect = 1.5f;
        TsAdsManager.ShowChartboost();
        truck1();
        iTween.MoveTo(GameObject.Find("HomeButton"), iTween.Hash("x", -291f, "y", -76f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompleteTarget", gameObject));
        iTween.MoveTo(GameObject.Find("Replay"), iTween.Hash("x", -288f, "y", 25f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompleteTarget", gameObject));
        iTween.MoveTo(GameObject.Find("Rateus"), iTween.Hash("x", -296f, "y", -178f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompleteTarget", gameObject));
	
	}

    /// <summary>
    /// Puts the four tractors at fixed start spots, then starts their moves. Tracktor1 runs right
    /// to left in 5 s while Tractor3, Tracktor2 and Tractor4 run left to right in 5, 8 and 12 s.
    /// The camera tween's oncomplete calls truck2 after 5 s.
    /// </summary>
    void truck1()
    {
        GameObject.Find("Tracktor1").transform.localPosition = new Vector2(18.42f,-2.58f);
        GameObject.Find("Tractor3").transform.localPosition = new Vector2(-1.77f, -1.25f);
        GameObject.Find("Tracktor2").transform.localPosition = new Vector2(-7.83f, -1.25f);
        GameObject.Find("Tractor4").transform.localPosition = new Vector2(-14.8f, -1.25f);
        iTween.MoveTo(GameObject.Find("Tracktor1"), iTween.Hash("x", -7.2f, "y", -2.58f, "time", 5f, "Islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompleteTarget", gameObject));
        iTween.MoveTo(GameObject.Find("Main Camera"), iTween.Hash("x", -9.57f, "y", 0.82f, "z", -10f, "time", 5f, "Islocal",true,"easetype", iTween.EaseType.linear, "oncomplete", "truck2", "oncompleteTarget", gameObject));
        // The last pass's Rotation goes first, so each wheel keeps one whatever the number of passes.
        Destroy(GameObject.Find("front1").GetComponent<Rotation>());
        Destroy(GameObject.Find("back1").GetComponent<Rotation>());
        GameObject.Find("front1").AddComponent<Rotation>();
        GameObject.Find("back1").AddComponent<Rotation>();
        iTween.MoveTo(GameObject.Find("Tractor3"), iTween.Hash("x", 19.03f, "y", -1.46f, "time", 5f, "Islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompleteTarget", gameObject));
        iTween.MoveTo(GameObject.Find("Tracktor2"), iTween.Hash("x", 18.46f, "y", -1.25f, "time", 8f, "Islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompleteTarget", gameObject));
        iTween.MoveTo(GameObject.Find("Tractor4"), iTween.Hash("x", 18.46f, "y", -1.25f, "time", 12f, "Islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompleteTarget", gameObject));
       
    }
    /// <summary>
    /// Puts Tractor4 and Tracktor2 back near x -7.8 and sends each across in 5 s. It also pans the
    /// camera back to x 1.52, whose oncomplete calls truck1 and closes the loop.
    /// </summary>
    void truck2()
    {
        GameObject.Find("Tractor4").transform.localPosition = new Vector2(-7.8f, -1.25f);
        GameObject.Find("Tracktor2").transform.localPosition = new Vector2(-7.83f, -1.25f);
        iTween.MoveTo(GameObject.Find("Tractor4"), iTween.Hash("x", 18.46f, "y", -1.25f, "time", 5f, "Islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompleteTarget", gameObject));
        iTween.MoveTo(GameObject.Find("Tracktor2"), iTween.Hash("x", 18.46f,  "y", -1.25f, "time", 5f, "Islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompleteTarget", gameObject));
        iTween.MoveTo(GameObject.Find("Main Camera"), iTween.Hash("x", 1.52f, "y", 0.82f, "z",-10f ,"time", 5f, "Islocal", true, "easetype", iTween.EaseType.linear, "oncomplete", "truck1", "oncompleteTarget", gameObject));
    }

/// <summary>
/// Loads the scene named MainManu; the name must match a scene in the build.
/// </summary>
public void Home()
{
	Application.LoadLevel("MainManu");
}

public void reset()
{
	Application.LoadLevel("Selection");
}

public void rateUs()
{
	TsAdsManager.RateUs();
	print("rateUs");
}
	// Update is called once per frame
	void Update () 
    {
        // Set on every frame rather than once at start.
        Screen.orientation = ScreenOrientation.LandscapeLeft;	
	}
}
