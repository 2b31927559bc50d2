using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobTests : GameRun
{
	[Fact]
	public void StartUpReadsTheConfigAsksAdMobAndOpensTheMenu()
	{
		// Menu has not opened by 0.9 s or 1.9 s, but has by 2.1 s.
		string early = Boot("wait 0.9");
		Assert.Contains("menu link to https://store.example/apps/moregames", early);
		Assert.DoesNotContain("AdMob", early);
		Assert.Contains("AdMob: interstitial loaded", Run("wait 1"));
		Assert.Equal("Splash", Engine.Scene);
		Run("wait 0.2");
		Assert.Equal("Menu", Engine.Scene);
	}

	[Fact]
	public void AnUnreadableConfigIsLoggedAndTheMenuOpens()
	{
		Game.Boot(Path.Combine(Path.GetTempPath(), "no-such-config.xml"), prefs);
		Assert.Contains("Unity XMl S3 ERROR111: ", Run("wait 2.1"));
		Assert.Equal("Menu", Engine.Scene);
		Assert.DoesNotContain("Exception", Run("click showOurAd"));
	}

	[Fact]
	public void TheInterstitialSkipsTheFirstVisitThenAdMobThenAVideo()
	{
		string first = Boot("wait 3.1");
		Assert.Contains("show Ad Caling..", first);
		Assert.DoesNotContain("shown", first);
		Assert.Contains("AdMob: interstitial shown", Run("click Play", "click Home", "wait 1.1"));
		string third = Run("click Play", "click Home", "wait 1.1");
		Assert.Contains("Unity Ads: video ad shown", third);
		Assert.DoesNotContain("AdMob", third);
	}

	[Fact]
	public void TheHouseAdComesOnEveryThirdCallAndATapOpensItsLink()
	{
		// 2.1 s is 67 frames, which takes the launch past Splash into Menu.
		Boot("wait 2.1");
		Assert.Contains("texture blank.png", Run("click showOurAd", "show"));
		// The centre of the 1920 by 1080 screen.
		Assert.Contains("OpenURL: https://store.example/apps/moregames", Run("tap 960 540"));
		Assert.DoesNotContain("texture", Run("show"));
		// Two calls after a shown ad show nothing, and the third shows it again.
		Assert.DoesNotContain("texture", Run("click showOurAd", "click showOurAd", "show"));
		Assert.Contains("texture blank.png", Run("click showOurAd", "show"));
	}

	[Fact]
	public void TheMenuButtonsOpenTheirScenes()
	{
		Boot("wait 2.1");
		foreach (var (button, scene) in new[] { ("Play", "GunSelection"), ("Settings", "Settings"), ("Store", "Store"), ("Home", "Menu") })
		{
			Run("click " + button);
			Assert.Equal(scene, Engine.Scene);
		}
		// GUI rectangles count y from the top, so the menu's buttons see this tap at (500, 520).
		Run("tap 500 560", "wait 0.1");
		Assert.Equal("Store", Engine.Scene);
	}

	[Fact]
	public void AShutLevelStaysShutAndAnOpenOneGoesThroughLoading()
	{
		Boot("wait 2.1", "click Play", "click Level2");
		Assert.Equal("GunSelection", Engine.Scene);
		// This opens levels up to 4 without playing them, written straight to this test's prefs
		// file.
		PlayerPrefs.SetInt("TotalLevelsUnlocked", 4);
		Run("click Level4");
		Assert.Equal("Loading", Engine.Scene);
		Assert.Equal(4, PlayerPrefs.GetInt("CurrentLevel"));
		Assert.Equal("Level2", Loading.levelName);
	}

	[Fact]
	public void TheArrowsPageTheLevelStripBetweenZeroAndMinus5700()
	{
		Boot("wait 2.1", "click Play");
		var seen = new List<float>();
		foreach (string arrow in new[] { "RightArrow", "RightArrow", "RightArrow", "RightArrow", "LeftArrow", "LeftArrow", "LeftArrow", "LeftArrow" })
		{
			Run("click " + arrow, "wait 0.6");
			seen.Add(Find("Levels").transform.localPosition.x);
		}
		// Each press moves one page of 1900, and three pages reach -5700. A press past either end
		// leaves the strip where it is.
		Assert.Equal(new float[] { -1900, -3800, -5700, -5700, -3800, -1900, 0, 0 }, seen);
	}

	[Fact]
	public void TheLocksShowWhatIsStillShut()
	{
		Boot("wait 2.1", "click Play");
		Assert.Equal(1, PlayerPrefs.GetInt("TotalLevelsUnlocked"));
		Assert.NotNull(Find("Lock2"));
		PlayerPrefs.SetInt("TotalLevelsUnlocked", 4);
		Run("click Home", "click Play");
		// Home then Play rebuilds GunSelection, so the locks follow the new count.
		Assert.Null(Find("Lock2"));
		Assert.Null(Find("Lock4"));
		Assert.NotNull(Find("Lock5"));
	}

	[Fact]
	public void TheLoadingScreenSpinsRunsItsDotsAndOpensTheLevelWhenReady()
	{
		Boot("wait 2.1", "click Play", "click Level1");
		// A name with no registered scene gives a stream progress of 0, so the loading screen
		// stays up.
		Loading.levelName = "NotBuiltYet";
		var texts = new List<string>();
		for (int i = 0; i < 12; i++, Run("wait 0.5")) texts.Add(Find("LoadingText").GetComponent<TextMesh>().text);
		// Sampled every 0.5 s, the dots grow to ten, then start again at one.
		Assert.Equal(new[] { "Loading.", "Loading.", "Loading..", "Loading...", "Loading....", "Loading.....", "Loading......",
			"Loading.......", "Loading........", "Loading.........", "Loading..........", "Loading." }, texts);
		Assert.NotEqual(0, Find("Spinner").transform.eulerAngles.z);
		Loading.levelName = "Level1";
		Run("wait 1.9");
		Assert.Equal("Loading", Engine.Scene);
		Run("wait 0.2");
		Assert.Equal("Level1", Engine.Scene);
	}

	[Fact]
	public void ALevelTurnsOnItsOwnContentAndSpawnPoint()
	{
		Boot("wait 2.1", "click Play");
		PlayerPrefs.SetInt("TotalLevelsUnlocked", 7);
		Run("click Level7", "wait 2.2");
		Assert.Equal("MainLevel", Engine.Scene);
		Assert.NotNull(Find("Level7"));
		Assert.NotNull(Find("Level7dustbins"));
		Assert.Null(Find("Level6"));
		// Spawn points sit 10 apart on x, so a matching x shows that spawnPoint7 was chosen.
		Assert.Equal(Find("spawnPoint7").transform.position.x, Find("one").transform.position.x);
	}

	[Fact]
	public void ReachingTheTargetWinsAndUnlocksTheNextLevelButNeverLowersIt()
	{
		Boot("wait 2.1", "click Play", "click Level1", "wait 2.1");
		Assert.Equal("0/1", Find("CounterText").GetComponent<Text>().text);
		Run("hit", "wait 1.1");
		Assert.Equal("Win", Engine.Scene);
		Assert.Equal(2, PlayerPrefs.GetInt("TotalLevelsUnlocked"));

		// A higher count already saved must survive winning a lower level.
		PlayerPrefs.SetInt("TotalLevelsUnlocked", 5);
		Run("click Play", "click Level1", "wait 2.1", "hit", "wait 1.1");
		Assert.Equal("Win", Engine.Scene);
		Assert.Equal(5, PlayerPrefs.GetInt("TotalLevelsUnlocked"));
	}

	[Fact]
	public void TheMenuIconsCycleRunFlipAndPulse()
	{
		Boot("wait 2.1");
		var type1 = new List<string>();
		var type4 = new List<string>();
		float arrowLow = 9, flipLow = 9, flipHigh = 0, pulseLow = 9, sparkLow = 9, sparkHigh = -9;
		// Each wait of 0.03125 s is one 1/32 s frame, so 32 × 6 frames make six seconds.
		for (int frame = 0; frame < 32 * 6; frame++)
		{
			Run("wait 0.03125");
			type1.Add(Find("type1Icon").GetComponent<SpriteRenderer>().sprite?.name);
			type4.Add(Find("type4Icon").GetComponent<SpriteRenderer>().sprite?.name);
			arrowLow = System.Math.Min(arrowLow, Find("type1Arrow").transform.position.x);
			flipLow = System.Math.Min(flipLow, Find("type2Icon").transform.localScale.y);
			flipHigh = System.Math.Max(flipHigh, Find("type2Icon").transform.localScale.y);
			pulseLow = System.Math.Min(pulseLow, Find("MGIcon").transform.localScale.x);
			sparkLow = System.Math.Min(sparkLow, Find("type3Spark1").transform.position.x);
			sparkHigh = System.Math.Max(sparkHigh, Find("type3Spark1").transform.position.x);
		}
		// Null names, from before the first sprite is set, are dropped.
		Assert.Equal(new[] { "type1_1", "type1_2", "type1_3", "type1_0" }, type1.Where(n => n != null).Distinct());
		Assert.Equal(new[] { "type4_1", "type4_2", "type4_3", "type4_4", "type4_0" }, type4.Where(n => n != null).Distinct());
		Assert.Equal(0.9f, arrowLow, 3);
		Assert.Equal((0f, 1f), (flipLow, flipHigh));
		Assert.Equal(0.7f, pulseLow, 3);
		Assert.Equal((-1.18f, 1.13f), (sparkLow, sparkHigh));
		Run("click arrowInitialPos");
		Assert.True(Find("type1Arrow").transform.position.x > 1.07f);
	}
}
