/*
 * Tests drive the game with scripted commands and check how the store reacts to
 * Prime31.GoogleIAB's owned set, which decides whether a product counts as paid. Each test boots,
 * adds products to owned, then taps or clicks store buttons. It asserts on the log text Run
 * returns, on PlayerPrefs values and on the raw prefs file.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class StoreTests : GameRun
{
	const string NoAds = "com.spy.sniper.shooter.noads", Levels = "com.spy.sniper.shooter.unlocklevels",
		Guns = "com.spy.sniper.shooter.unlockguns", GunsAndLevels = "com.spy.sniper.shooter.unlockgunsandlevels";

	/// <summary>
	/// Expected log for a product not in owned: the purchase is asked, refused, then followed by an
	/// inventory query.
	/// </summary>
	static string Asked(string sku) => "GoogleIAB: purchase of " + sku + " asked\nGoogleIAB: not paid, refused\nGoogleIAB: inventory asked\n";

	[Fact]
	public void UnpaidPurchasesAreAskedForAndGrantNothing()
	{
		Boot("wait 2.1", "click Store");
		// Taps away from the five product tiles must reach no billing code.
		Assert.DoesNotContain("GoogleIAB", Run("tap 10 10", "tap 960 900"));
		Assert.Contains(Asked(NoAds), Run("tap 280 540"));
		Assert.Contains(Asked(Guns), Run("tap 620 540"));
		Assert.Contains(Asked(Levels), Run("tap 960 540"));
		Assert.Contains(Asked(GunsAndLevels), Run("tap 1300 540"));
		// The fifth tile and Restore only query inventory and never start a purchase.
		Assert.Contains("GoogleIAB: inventory asked", Run("tap 1640 540"));
		Assert.Contains(Asked(NoAds), Run("click Noads"));
		Assert.Contains(Asked(Levels), Run("click Levels"));
		// The button named Cars buys the guns pack.
		Assert.Contains(Asked(Guns), Run("click Cars"));
		Assert.Contains(Asked(GunsAndLevels), Run("click All"));
		Assert.Contains("GoogleIAB: inventory asked", Run("click Restore"));
		Assert.Contains("OpenURL: ", Run("click More"));
		Assert.Equal(0, PlayerPrefs.GetInt("NoAdsBuy"));
		Assert.DoesNotContain("UnlockedGuns", File.ReadAllText(prefs));
		Assert.False(PlayerPrefs.HasKey("TotalLevelsUnlocked"));
	}

	[Fact]
	public void BoughtNoAdsStopsEveryAd()
	{
		Boot("wait 2.1", "click Store");
		// Adding the sku before the tap makes that purchase succeed.
		Prime31.GoogleIAB.owned.Add(NoAds);
		Run("tap 280 540");
		Assert.Equal(1, PlayerPrefs.GetInt("NoAdsBuy"));
		// Walks through screens that can show ads; neither a shown ad nor a loaded texture may
		// appear.
		string visits = Run("click Home", "wait 1.1", "click Play", "click Home", "wait 1.1", "click showOurAd", "show");
		Assert.DoesNotContain(" shown", visits);
		Assert.DoesNotContain("texture", visits);
	}

	[Fact]
	public void TheBoughtLevelPackOpensLevelsUpTo15()
	{
		Boot("wait 2.1", "click Store");
		Prime31.GoogleIAB.owned.Add(Levels);
		Run("tap 960 540");
		Assert.Equal(15, PlayerPrefs.GetInt("TotalLevelsUnlocked"));
		Run("click Play");
		Assert.Null(Find("Lock15"));
		Assert.NotNull(Find("Lock16"));
		// Level16 stays locked and leads to GunSelection, while unlocked Level15 loads.
		Run("click Level16");
		Assert.Equal("GunSelection", Engine.Scene);
		Run("click Level15");
		Assert.Equal("Loading", Engine.Scene);
	}

	[Fact]
	public void BoughtGunPacksUnlockTheGuns()
	{
		Boot("wait 2.1");
		Prime31.GoogleIAB.owned.UnionWith(new[] { Guns, GunsAndLevels });
		Run("click Cars");
		// Six ones in the saved gun list mean the guns are unlocked.
		Assert.Contains("UnlockedGuns\t1_1_1_1_1_1", File.ReadAllText(prefs));
		Assert.False(PlayerPrefs.HasKey("TotalLevelsUnlocked"));
		Run("click All");
		Assert.Equal(15, PlayerPrefs.GetInt("TotalLevelsUnlocked"));
	}

	[Fact]
	public void OwnedProductsAreGrantedAtStartAndOnRestore()
	{
		// Owned before Boot, so the product is granted at startup without any tap.
		Prime31.GoogleIAB.owned.Add(NoAds);
		Boot("wait 0.1");
		Assert.Equal(1, PlayerPrefs.GetInt("NoAdsBuy"));
		Prime31.GoogleIAB.owned.Add(Levels);
		Run("wait 2", "click Restore");
		Assert.Equal(15, PlayerPrefs.GetInt("TotalLevelsUnlocked"));
		Prime31.GoogleIAB.owned.Add(Guns);
		Run("click Store", "tap 1640 540");
		Assert.Contains("UnlockedGuns", File.ReadAllText(prefs));
	}
}
