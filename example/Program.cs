// The start: plays the Unity player's part for the game's first screens. It builds the main menu as its
// scene holds it, runs the frames, clicks Rate Us and Play, builds the level select when it loads, clicks
// Level1 and runs until Level1 loads, printing what the player would get.
using System;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;

public static class Scenes
{
	/// <summary>Builds the objects of the scene that has just loaded, for the scenes the start reaches.</summary>
	public static void Build(string scene)
	{
		if (scene == "MainManu") MainMenu();
		else if (scene == "Selection") Selection();
	}

	public static GameObject Button(string name, GameObject target, string message, bool enabled = true)
	{
		GameObject go = new GameObject(name);
		tk2dButton button = go.AddComponent<tk2dButton>();
		button.targetObject = target;
		button.messageName = message;
		button.enabled = enabled;
		return go;
	}

	public static void MainMenu()
	{
		new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
		GameObject music = new GameObject("BgSound");
		music.AddComponent<BgSoundController>();
		music.AddComponent<AudioScript>();
		TsAdsManager ads = new GameObject("TsAdsManager").AddComponent<TsAdsManager>();
		ads.PSBannerID = "banner-0000";
		ads.PSInterstitialID = "interstitial-0000";
		ads.PSUnityID = "1000000";
		ads.GooglePackage = "com.example.roadbuilder";
		ads.BannerPosition = AMPosition.Bottom;
		ads.GameGenre = GameType.Game2D;
		GameObject menu = new GameObject("Main_menu");
		menu.AddComponent<Main_menu>();
		Button("PlayButton", menu, "nextLevel");
		Button("RateUsButton", menu, "rateus");
		new GameObject("Title");
		new GameObject("roller");
	}

	public static void Selection()
	{
		new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
		GameObject select = new GameObject("Selection");
		GameObject loading = new GameObject("loading");
		loading.SetActive(false);
		select.AddComponent<SelectionScript>().activeLoading = loading;
		new GameObject("blueBar").transform.localScale = new Vector3(0, 1, 1);
		for (int i = 1; i <= 6; i++)
		{
			Button("Level" + i, select, "levelBtn" + i, false);
			new GameObject("layer" + i).AddComponent<tk2dSprite>();
		}
	}
}

public static class Program
{
	public static void Main()
	{
		Host.Reset("MainManu");
		Host.SceneLoaded = Scenes.Build;
		Scenes.MainMenu();
		Host.Seconds(3.5f);
		foreach (string name in new[] { "PlayButton", "RateUsButton", "Title", "roller" })
			Console.WriteLine(name + " came to rest at " + GameObject.Find(name).transform.localPosition);
		Console.WriteLine("Banner: " + TsAdsManager.banner.position + ", shown " + TsAdsManager.banner.shown + ", child-directed " + TsAdsManager.banner.request.childDirected);
		Host.Click(GameObject.Find("RateUsButton"));
		Console.WriteLine("Rate Us opened: " + Host.OpenedUrls.Last());
		Host.Click(GameObject.Find("PlayButton"));
		Host.Step();
		string open = string.Join(", ", Enumerable.Range(1, 6).Where(i => GameObject.Find("Level" + i).GetComponent<tk2dButton>().enabled).Select(i => "Level" + i));
		Console.WriteLine("Unlocked levels: " + open);
		Host.Click(GameObject.Find("Level1"));
		Host.RunUntil(() => Host.ActiveScene == "Level1");
		Console.WriteLine("Interstitials shown: " + TsAdsManager.interstitial.shown + ", Chartboost cached: " + ChartboostSDK.Chartboost.cached);
		Console.WriteLine("Active scene: " + Host.ActiveScene);
	}
}
