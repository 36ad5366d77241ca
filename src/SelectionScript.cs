/*
 * Runs the level selection screen. Start reads the saved Levels value and unlocks buttons up to
 * that count, and each levelBtn method starts a loading sequence for its level. A loading
 * coroutine grows the blueBar progress bar, shows an interstitial ad, then loads the chosen scene.
 * The six levelBtn and loading methods differ only in the scene they load.
 */
using UnityEngine;
using System.Collections;

public class SelectionScript : MonoBehaviour {

	/// <summary>
	/// Loading overlay shown as soon as any level is picked.
	/// </summary>
	public GameObject activeLoading;


	void Start () {
		// Forces a 3:2 camera aspect whatever the screen's shape.
		Camera.main.aspect = 1.5f;

		// GetInt returns 0 when the key is missing, so Level1 is unlocked even on a fresh install;
		// each higher value unlocks one more level, for example Levels = 2 unlocks Level1 to
		// Level3.
		if(PlayerPrefs.GetInt("Levels")>=0)
		{
			GameObject.Find("Level1").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("Level1").AddComponent<ScaleBtnEffect>();
		}
		if(PlayerPrefs.GetInt("Levels")>=1)
		{
			GameObject.Find("Level2").AddComponent<ScaleBtnEffect>();
			GameObject.Find("Level2").GetComponent<tk2dButton>().enabled = true;
			// Setting the layer sprite's alpha to 0 hides it over the unlocked button; Level1 has
			// no such layer.
			GameObject.Find("layer2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		}
		if(PlayerPrefs.GetInt("Levels")>=2)
		{
			GameObject.Find("Level3").AddComponent<ScaleBtnEffect>();
			GameObject.Find("Level3").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("layer3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		}
		if(PlayerPrefs.GetInt("Levels")>=3)
		{
			GameObject.Find("Level4").AddComponent<ScaleBtnEffect>();
			GameObject.Find("Level4").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("layer4").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		}
		if(PlayerPrefs.GetInt("Levels")>=4)
		{
			GameObject.Find("Level5").AddComponent<ScaleBtnEffect>();
			GameObject.Find("Level5").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("layer5").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		}
		if(PlayerPrefs.GetInt("Levels")>=5)
		{
			GameObject.Find("Level6").AddComponent<ScaleBtnEffect>();
			GameObject.Find("Level6").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("layer6").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		}
	}

	/// <summary>
	/// Shows the overlay, starts the matching loading coroutine, and disables all six buttons so no
	/// other level can be picked while it loads.
	/// </summary>
	void levelBtn1()
	{
		activeLoading.SetActive(true);
		StartCoroutine(loading1());
		// Needs Level1 to Level6 all active; a missing one makes Find return null and the loop
		// throw.
		for (int i=1; i<=6; i++) {
			GameObject.Find("Level"+i).GetComponent<tk2dButton>().enabled = false;
		}
	}
	void levelBtn2()
	{
		activeLoading.SetActive(true);
		StartCoroutine(loading2());
		for (int i=1; i<=6; i++) {
			GameObject.Find("Level"+i).GetComponent<tk2dButton>().enabled = false;
		}
	}
	void levelBtn3()
	{
		activeLoading.SetActive(true);
		StartCoroutine(loading3());
		for (int i=1; i<=6; i++) {
			GameObject.Find("Level"+i).GetComponent<tk2dButton>().enabled = false;
		}
	}
	void levelBtn4()
	{
		activeLoading.SetActive(true);
		StartCoroutine(loading4());
		for (int i=1; i<=6; i++) {
			GameObject.Find("Level"+i).GetComponent<tk2dButton>().enabled = false;
		}
	}
	void levelBtn5()
	{
		activeLoading.SetActive(true);
		StartCoroutine(loading5());
		for (int i=1; i<=6; i++) {
			GameObject.Find("Level"+i).GetComponent<tk2dButton>().enabled = false;
		}
	}
	void levelBtn6()
	{
		activeLoading.SetActive(true);
		StartCoroutine(loading6());
		for (int i=1; i<=6; i++) {
			GameObject.Find("Level"+i).GetComponent<tk2dButton>().enabled = false;
		}
	}

	/// <summary>
	/// Progress value shared by all six coroutines; only one runs at a time because the buttons are
	/// disabled first.
	/// </summary>
	private float fillTime;
	IEnumerator loading1()

	{
		// Starts from the bar's current x scale, so an already full bar skips the loop.
		fillTime = GameObject.Find("blueBar").transform.localScale.x;
		while (fillTime < 1.0f) {
			// Grows by 10 times the last frame time per pass, about 0.17 at 60 fps, so from 0 it
			// takes about six or seven passes of 0.55 s, some 3.3 to 3.9 s, before loading.
			fillTime = fillTime + 10 * Time.deltaTime;
			
			// A new 3 s linear tween toward scale 1 is started each pass; the bar's visual fill
			// runs on its own and is not tied to fillTime.
			iTween.ScaleTo(GameObject.Find("blueBar"), iTween.Hash(
				"x", 1.0f, "y", 1.0f, "time", 3.0f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompleteTarget", gameObject));
			print(fillTime);
			yield return new WaitForSeconds(0.55f);
		}
		// The ad is requested just before the scene load, which follows immediately.
		TsAdsManager.ShowAdmobInterstitial();
		Application.LoadLevel("Level1");
		
	}

	IEnumerator loading2()
	{
		fillTime = GameObject.Find("blueBar").transform.localScale.x;
		while (fillTime < 1.0f) {
			fillTime = fillTime + 10 * Time.deltaTime;
			
			iTween.ScaleTo(GameObject.Find("blueBar"), iTween.Hash(
				"x", 1.0f, "y", 1.0f, "time", 3.0f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompleteTarget", gameObject));
			print(fillTime);
			yield return new WaitForSeconds(0.55f);
		}
		TsAdsManager.ShowAdmobInterstitial();
		print("loading 2");
		Application.LoadLevel("Level2");
		
	}
	IEnumerator loading3()
	{
		fillTime = GameObject.Find("blueBar").transform.localScale.x;
		while (fillTime < 1.0f) {
			fillTime = fillTime + 10 * Time.deltaTime;
			iTween.ScaleTo(GameObject.Find("blueBar"), iTween.Hash(
				"x", 1.0f, "y", 1.0f, "time", 3.0f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompleteTarget", gameObject));
			print(fillTime);
			yield return new WaitForSeconds(0.55f);
		}
		TsAdsManager.ShowAdmobInterstitial();
		print("loading 3");
		Application.LoadLevel("Level3");
		
	}
	IEnumerator loading4()
	{
		fillTime = GameObject.Find("blueBar").transform.localScale.x;
		while (fillTime < 1.0f) {
			fillTime = fillTime + 10 * Time.deltaTime;
			
			iTween.ScaleTo(GameObject.Find("blueBar"), iTween.Hash(
				"x", 1.0f, "y", 1.0f, "time", 3.0f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompleteTarget", gameObject));
			print(fillTime);
			yield return new WaitForSeconds(0.55f);
		}
		TsAdsManager.ShowAdmobInterstitial();
		print("loading 4");
		Application.LoadLevel("Level4");
		
	}
	IEnumerator loading5()
	{
		fillTime = GameObject.Find("blueBar").transform.localScale.x;
		while (fillTime < 1.0f) {
			fillTime = fillTime + 10 * Time.deltaTime;
			
			iTween.ScaleTo(GameObject.Find("blueBar"), iTween.Hash(
				"x", 1.0f, "y", 1.0f, "time", 3.0f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompleteTarget", gameObject));
			print(fillTime);
			yield return new WaitForSeconds(0.55f);
		}
		TsAdsManager.ShowAdmobInterstitial();
		print("loading 5");
		Application.LoadLevel("Level5");
		
	}
	IEnumerator loading6()
	{
		fillTime = GameObject.Find("blueBar").transform.localScale.x;
		while (fillTime < 1.0f) {
			fillTime = fillTime + 10 * Time.deltaTime;
			
			iTween.ScaleTo(GameObject.Find("blueBar"), iTween.Hash(
				"x", 1.0f, "y", 1.0f, "time", 3.0f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompleteTarget", gameObject));
			print(fillTime);
			yield return new WaitForSeconds(0.55f);
		}
		TsAdsManager.ShowAdmobInterstitial();
		print("loading 6");
		Application.LoadLevel("Level6");
		
	}

	// Update is called once per frame
	void Update () {

		// Landscape orientation is reapplied every frame.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	
	}
}
