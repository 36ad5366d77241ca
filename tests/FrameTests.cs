using System.Linq;
using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class FrameTests
{
	[Fact]
	public void ExitDialogBlocksTheMenuUntilClosed()
	{
		// Game.Reset has to come before any object is made, because it clears the host's scene and
		// puts statics back to their first values.
		Game.Reset("MainManu");
		GameObject menu = Game.Make("menu");
		menu.AddComponent<Main_menu>();
		GameObject play = Scenes.Button("PlayButton", menu, "nextLevel");
		GameObject rate = Scenes.Button("RateUsButton", menu, "rateus");
		// The dialog waits off to the side at x = 10. The test expects it to slide to 0 when it
		// opens and back to 10 when it closes.
		GameObject dialog = Game.Make("ExitDialog", 10);
		dialog.AddComponent<ExitDialog>();
		new GameObject("ads").AddComponent<TsAdsManager>().GooglePackage = "com.example.game";
		GameObject yes = Scenes.Button("Yes", dialog, "BtnYes"), no = Scenes.Button("No", dialog, "BtnNo"), rateIt = Scenes.Button("Rate", dialog, "BtnRate");

		// The key has to be held across one Host.Step for the frame to see it pressed. It is
		// released before time runs on, so the dialog isn't toggled again.
		Host.HoldKey(KeyCode.Escape);
		Host.Step();
		Host.ReleaseKey(KeyCode.Escape);
		Host.Seconds(0.5f);
		Assert.Equal(0f, dialog.transform.position.x, 4);
		Assert.True(GameManager.Instance.b_ExitDialogEnable);
		// With the dialog open, both menu buttons are clicked. The checks below expect neither to
		// act: the scene stays MainManu and no URL is opened.
		Host.Click(play);
		Host.Click(rate);
		Host.Step();
		Assert.Equal("MainManu", Host.ActiveScene);
		Assert.Empty(Host.OpenedUrls);

		// Once No closes the dialog, the flag drops, and the menu's rate button works again,
		// giving exactly one URL.
		Host.Click(no);
		Host.Seconds(0.5f);
		Assert.Equal(10f, dialog.transform.position.x, 4);
		Assert.False(GameManager.Instance.b_ExitDialogEnable);
		Host.Click(rate);
		Assert.Single(Host.OpenedUrls);

		Host.HoldKey(KeyCode.Escape);
		Host.Step();
		Host.ReleaseKey(KeyCode.Escape);
		// The dialog's own Rate opens the same URL, so the list holds it twice. The dialog also
		// closes, back at x = 10, and the menu buttons are enabled again.
		Host.Click(rateIt);
		Assert.Equal(Enumerable.Repeat("market://details?id=com.example.game", 2), Host.OpenedUrls);
		Host.Seconds(0.5f);
		Assert.Equal(10f, dialog.transform.position.x, 4);
		Assert.True(play.GetComponent<tk2dButton>().enabled && rate.GetComponent<tk2dButton>().enabled);

		Host.Click(yes);
		Assert.True(Host.QuitAsked);
	}

	[Fact]
	public void LevelSelectOpensSavedLevelsAndLoadsTheChosenOne()
	{
		Game.Reset("Selection");
		new GameObject("TsAdsManager").AddComponent<TsAdsManager>();
		// With Levels = 3 the loop expects Level1 to Level4 to be enabled and to carry
		// ScaleBtnEffect. It also expects layer2 to layer4 to be transparent, while layer1, layer5
		// and layer6 stay opaque.
		PlayerPrefs.SetInt("Levels", 3);
		Scenes.Selection();
		Host.Step();
		for (int i = 1; i <= 6; i++)
		{
			GameObject level = GameObject.Find("Level" + i);
			Assert.Equal(i <= 4, level.GetComponent<tk2dButton>().enabled);
			Assert.Equal(i <= 4, Host.Components<ScaleBtnEffect>(level).Any());
			Assert.Equal(i >= 2 && i <= 4 ? 0f : 1f, GameObject.Find("layer" + i).GetComponent<tk2dSprite>().color.a);
		}

		// Level5 is not unlocked, so even after 5 s the scene is still Selection.
		Host.Click(GameObject.Find("Level5"));
		Host.Seconds(5);
		Assert.Equal("Selection", Host.ActiveScene);

		GameObject bar = GameObject.Find("blueBar");
		Host.Click(GameObject.Find("Level3"));
		Assert.True(GameObject.Find("loading").activeSelf);
		Assert.DoesNotContain(Enumerable.Range(1, 6), i => GameObject.Find("Level" + i).GetComponent<tk2dButton>().enabled);
		float width = 0;
		// width keeps the last localScale.x seen. Once Level3 loads, bar can compare equal to
		// null, and then the previous value is kept. The test needs the bar to have passed 0.5
		// before the load ends within the limit of 10.
		Assert.True(Host.RunUntil(() => { width = bar != null ? bar.transform.localScale.x : width; return Host.ActiveScene == "Level3"; }, 10));
		Assert.True(width > 0.5f);
		Assert.Equal(1, TsAdsManager.interstitial.shown);
	}

	[Fact]
	public void AdsAreSetUpOnceAndShownOnRequest()
	{
		Game.Reset("MainManu");
		TsAdsManager ads = new GameObject("ads").AddComponent<TsAdsManager>();
		// These fields are set before the first Host.Step, the frame after which the checks below
		// find the banner, interstitial, Unity Ads and Chartboost all set up.
		ads.PSBannerID = "b";
		ads.PSInterstitialID = "i";
		ads.PSUnityID = "u";
		ads.GooglePackage = "com.example.game";
		ads.BannerPosition = AMPosition.Top;
		ads.GameGenre = GameType.Game3D;
		ads.GameAccount = AccountName.BrameFen;
		Host.Step();
		BannerView banner = TsAdsManager.banner;
		Assert.Equal(AdPosition.Top, banner.position);
		Assert.False(banner.request.childDirected);
		Assert.True(banner.shown);
		Assert.Equal("i", TsAdsManager.interstitial.adUnitId);
		Assert.NotNull(TsAdsManager.interstitial.request);
		Assert.Equal("u", Advertisement.gameId);
		Assert.Equal(1, Chartboost.cached);

		// A second manager with a different banner position must not replace the banner or cache
		// Chartboost again, so setup happens once for all managers.
		new GameObject("ads2").AddComponent<TsAdsManager>().BannerPosition = AMPosition.Bottom;
		Host.Step();
		Assert.Same(banner, TsAdsManager.banner);
		Assert.Equal(1, Chartboost.cached);

		// ShowUnityAd is checked to show the AdMob interstitial, not Unity Ads:
		// Advertisement.shown stays 0.
		TsAdsManager.ShowUnityAd();
		Assert.Equal(1, TsAdsManager.interstitial.shown);
		Assert.Equal(0, Advertisement.shown);
		TsAdsManager.ShowChartboost();
		Assert.Equal(1, Chartboost.shown);
		TsAdsManager.HideAdmob();
		Assert.False(banner.shown);
		TsAdsManager.VisibleAdmob();
		Assert.True(banner.shown);

		// Only two URLs are expected. The first RateUs gives the details page and LoadMoreFun
		// gives the publisher search. The second RateUs, made while the exit dialog flag is set,
		// opens nothing.
		TsAdsManager.RateUs();
		TsAdsManager.LoadMoreFun();
		GameManager.Instance.b_ExitDialogEnable = true;
		TsAdsManager.RateUs();
		Assert.Equal(new[] { "market://details?id=com.example.game", "market://search?q=pub:BrameFen" }, Host.OpenedUrls);

		Game.Reset("MainManu");
		// After a fresh reset, the GarleTec account searches for a publisher name that is not the
		// enum name, unlike BrameFen above.
		new GameObject("ads").AddComponent<TsAdsManager>().GameAccount = AccountName.GarleTec;
		Host.Step();
		TsAdsManager.LoadMoreFun();
		Assert.Equal("market://search?q=pub:Dorralor Studio", Host.OpenedUrls.Single());
	}

	[Fact]
	public void SoundsStartAndStopByCodeAndTheMusicSurvivesAReload()
	{
		Game.Reset("MainManu");
		GameObject music = new GameObject("BgSound");
		music.AddComponent<BgSoundController>();
		AudioScript audio = music.AddComponent<AudioScript>();
		// Thirteen sources, in the order Game.Sounds lists them. Source 0, the music, starts on
		// the first frame.
		AudioSource[] s = Game.Sounds(audio);
		Assert.Equal(13, s.Length);
		Host.Step();
		Assert.True(s[0].isPlaying);
		Assert.Equal(1, s[0].plays);

		// Codes 0 and 50 both play the click source 1, so it counts 2 plays.
		audio.playMusic(0);
		audio.playMusic(50);
		Assert.Equal(2, s[1].plays);
		foreach (int code in new[] { 2, 3, 4, 5, 20 })
		{
			// This maps each code to its source: 2 to 12 (bus idle), 20 to 10 (truck), 3 to 3
			// (down), 4 to 2 (up), and 5 to 4 (match). The negative code stops the same source.
			AudioSource source = s[code == 2 ? 12 : code == 20 ? 10 : code == 3 ? 3 : code == 4 ? 2 : 4];
			audio.playMusic(code);
			Assert.True(source.isPlaying);
			audio.playMusic(-code);
			Assert.False(source.isPlaying);
		}
		// Code 10 plays one of the five praise sources 5 to 9, and Game.Praises sums their plays.
		audio.playMusic(10);
		Assert.Equal(1, Game.Praises(audio));
		Assert.False(s[11].isPlaying);
		// Calling code 60 twice still counts one play of source 11, so a second call doesn't
		// restart a stone sound that is already playing.
		audio.playMusic(60);
		audio.playMusic(60);
		Assert.True(s[11].isPlaying);
		Assert.Equal(1, s[11].plays);
		audio.playMusic(-60);
		Assert.False(s[11].isPlaying);
		int before = s.Sum(x => x.plays);
		// Code 7 is expected to play nothing at all, so the total plays don't change.
		audio.playMusic(7);
		Assert.Equal(before, s.Sum(x => x.plays));

		GameObject copy = null;
		// After the reload, the hook builds a second BgSound. Two steps later, copy compares equal
		// to null through Unity's overloaded ==. The original object is still the one found, and
		// its music keeps playing.
		Host.SceneLoaded = scene => { copy = new GameObject("BgSound"); copy.AddComponent<BgSoundController>(); copy.AddComponent<AudioScript>(); };
		Application.LoadLevel("MainManu");
		Host.Step(2);
		Assert.True(copy == null);
		Assert.Same(music, GameObject.Find("BgSound"));
		Assert.True(s[0].isPlaying);
	}

	[Fact]
	public void FinalSceneDrivesTheTrucksInALoopAndOffersHomeReplayRate()
	{
		Game.Reset("FinalScene");
		new GameObject("TsAdsManager").AddComponent<TsAdsManager>().GooglePackage = "com.example.game";
		GameObject camera = Game.Make("Main Camera", 1.52f, 0.82f, -10);
		camera.tag = "MainCamera";
		GameObject final = new GameObject("FinalScene");
		final.AddComponent<FinalScene>();
		GameObject home = Scenes.Button("HomeButton", final, "Home"), replay = Scenes.Button("Replay", final, "reset"), rate = Scenes.Button("Rateus", final, "rateUs");
		Host.Step();
		Assert.Equal(1, Chartboost.shown);
		// With precision 0 both values are rounded to whole numbers, so any x that rounds to 18
		// passes.
		Assert.Equal(18.42f, GameObject.Find("Tracktor1").transform.localPosition.x, 0);
		Host.Seconds(1.1f);
		// After 1.1 s the three buttons have slid to their places: Home at x -291, Replay at y 25
		// and Rate at y -178.
		Assert.Equal(-291f, home.transform.localPosition.x, 3);
		Assert.Equal(25f, replay.transform.localPosition.y, 3);
		Assert.Equal(-178f, rate.transform.localPosition.y, 3);
		Assert.NotEqual(5f, GameObject.Find("front1").transform.localEulerAngles.z, 0);

		// At 5.1 s in, the camera and Tracktor2 are near the left end. At 10.1 s the camera is
		// back near its start of 1.52 and Tracktor1 near 18.42, which shows the loop. front1 still
		// has exactly one Rotation.
		Host.Seconds(4f);
		Assert.InRange(camera.transform.localPosition.x, -9.57f, -9.2f);
		Assert.InRange(GameObject.Find("Tracktor2").transform.localPosition.x, -7.83f, -7.2f);
		Host.Seconds(5f);
		Assert.InRange(camera.transform.localPosition.x, 1.2f, 1.53f);
		Assert.InRange(GameObject.Find("Tracktor1").transform.localPosition.x, 17.5f, 18.42f);
		Assert.Single(Host.Components<Rotation>(GameObject.Find("front1")));

		Host.Click(rate);
		Assert.Equal("market://details?id=com.example.game", Host.OpenedUrls.Single());
		Host.Click(replay);
		Assert.Equal("Selection", Host.ActiveScene);
		// A second reset is needed because Replay has already loaded Selection. Home is then
		// tested on a fresh FinalScene and loads MainManu.
		Game.Reset("FinalScene");
		Scenes.Button("HomeButton", new GameObject("f").AddComponent<FinalScene>().gameObject, "Home");
		Host.Click(GameObject.Find("HomeButton"));
		Assert.Equal("MainManu", Host.ActiveScene);
	}
}
