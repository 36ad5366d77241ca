/*
 * Walks the main menu start-up: the play button animates in, rate-us opens a store link, play
 * opens Selection with only Level1 unlocked, and Level1 loads after an interstitial ad.
 * Host.SceneLoaded is set to Scenes.Build so each loaded scene is filled before the test looks up
 * its objects.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartTests
{
	[Fact]
	public void MenuRatesThenOpensLevelSelectAndLevel1()
	{
		Game.Reset("MainManu");
		Host.SceneLoaded = Scenes.Build;
		Scenes.MainMenu();
		Host.Seconds(1.5f);
		Assert.Equal(0.1940145f, GameObject.Find("PlayButton").transform.localPosition.x, 4);

		Host.Click(GameObject.Find("RateUsButton"));
		// Single also checks that exactly one URL was opened.
		Assert.Equal("market://details?id=com.example.roadbuilder", Host.OpenedUrls.Single());

		Host.Click(GameObject.Find("PlayButton"));
		Assert.Equal("Selection", Host.ActiveScene);
		Host.Step();
		bool[] open = Enumerable.Range(1, 6).Select(i => GameObject.Find("Level" + i).GetComponent<tk2dButton>().enabled).ToArray();
		// With no saved progress, only the Level1 button is enabled.
		Assert.Equal(new[] { true, false, false, false, false, false }, open);

		Host.Click(GameObject.Find("Level1"));
		Assert.True(Host.RunUntil(() => Host.ActiveScene == "Level1", 10));
		Assert.Equal(1, TsAdsManager.interstitial.shown);
	}
}
