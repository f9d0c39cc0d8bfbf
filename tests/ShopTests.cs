/*
 * Drives the Upgrades shop: showing saved prefs, buying by tier, resetting, handing counts to the
 * game, rewarded ads, and banner and interstitial calls. Each purchase selects an item and then
 * clicks Pay. Price and TheSelectedText follow the selection, and results are read from the
 * upgrade component or the labels. The ad cases switch off Unity Ads or make StandInClient loads
 * fail, and restore both in finally.
 */
using GoogleMobileAds.Common;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ShopTests
{
	static string Text(string name) { return Game.Get<Text>(name).text; }
	static upgrade Shop() { return Game.Get<upgrade>("Upgrade"); }

	[Fact]
	public void ShopShowsBuysResetsAndHandsOverToTheGame()
	{
		Game.Start("Upgrades", "ExPoints=5000", "Level=3", "HownNum=2");
		Assert.Equal("XP : 5000", Text("XP"));
		Assert.Equal("LEVEL 3", Text("LEVEL"));
		Assert.Equal("2", Text("HownNum"));
		Assert.Equal("GunPtn", Game.Get<Image>("Guns").overrideSprite.name);
		Game.Do("click Rockets");
		Assert.Equal("Unlock this weapon", Text("TheSelectedText"));
		Assert.Equal("800", Text("Price"));
		Game.Do("click Pay", "click Hown", "click Pay");
		// 5000 − 3850 = 1150 spent, which is the 800 shown for Rockets plus the price of the Hown.
		Assert.Equal("XP : 3850", Text("XP"));
		Assert.Equal("3", Text("HownNum"));
		Assert.Equal("RockPtn", Game.Get<Image>("Rockets").overrideSprite.name);
		// The Spark clones' positions, in Host.Live order, must match these markers.
		Vector3[] sparks = System.Array.ConvertAll(Host.Live().FindAll(go => go.name == "Spark(Clone)").ToArray(), go => go.transform.position);
		Assert.Equal(new[] { Game.Get<Transform>("pos2").position, Game.Get<Transform>("pos7").position, Game.Get<Transform>("pos6").position, Game.Get<Transform>("pos7").position }, sparks);

		// Reset refunds the XP to 5000 and zeroes RocketLevel. The game then receives the saved
		// HownNum of 2, not the 3 bought before the reset.
		Game.Do("click Reset");
		Assert.Equal("XP : 5000", Text("XP"));
		Assert.Equal(0, Shop().RocketLevel);
		Game.Do("click Play");
		Assert.Equal("TheNewGameplay", Application.loadedLevelName);
		Assert.Equal(2, Game.Get<TheGameNeeds>("TheGameNeeds").HownNum);

		Game.Start("Upgrades", "ExPoints=5000", "Level=3");
		// After a weapon is bought, Play leads through screens whose Next buttons bring NewWepon
		// and then the game.
		Game.Do("click Rockets", "click Pay", "click Play", "wait 5.4", "click Next");
		Assert.Equal("NewWepon", Application.loadedLevelName);
		Game.Do("wait 4.2", "click Next");
		Assert.Equal("TheNewGameplay", Application.loadedLevelName);

		Game.Start("Upgrades", "ExPoints=5000", "Level=3");
		Game.Do("click Delete");
		// Delete clears every saved pref.
		Assert.Empty(Host.Prefs);
	}

	[Fact]
	public void PurchaseRulesFollowTheTiers()
	{
		Game.Start("Upgrades", "ExPoints=20000", "Level=5");
		upgrade shop = Shop();
		// Five GunsRe buys, in this price order, raise GunLevel to 2 and GunReloadLevel to 1. They
		// cost 2500, leaving 17500.
		string[] gunPrices = { "100", "200", "300", "1500", "400" };
		foreach (string price in gunPrices)
		{
			Game.Do("click GunsRe");
			Assert.Equal(price, Text("Price"));
			Game.Do("click Pay");
		}
		Assert.Equal(2, shop.GunLevel);
		Assert.Equal(1, shop.GunReloadLevel);
		Assert.Equal(20000 - 100 - 200 - 300 - 1500 - 400, shop.ExPoints);

		// The fourth Line attempt finds LineNum capped at 3.
		for (int i = 0; i < 4; i++) Game.Do("click Line", "click Pay");
		Assert.Equal(3, shop.LineNum);
		Assert.Equal("No more upgrades for this weapon", Text("TheSelectedText"));

		Game.Do("click Lunchers", "click Pay");
		Assert.Equal(1, shop.LuncherLevel);
		// After the first launcher level, the next one costs 500.
		Assert.Equal("500", Text("Price"));

		Game.Start("Upgrades", "ExPoints=700", "Level=3");
		// With 700 XP the 800 rocket stays locked. Two Ababel buys take 500, leaving 200, so the
		// third one is refused.
		Game.Do("click Rockets", "click Pay", "click Ababel", "click Pay", "click Pay", "click Pay");
		Assert.Equal(0, Shop().RocketLevel);
		Assert.Equal(2, Shop().AbabelNum);
		Assert.Equal("XP : 200", Text("XP"));
		Assert.True(Game.Logged("NoXp"));
	}

	[Fact]
	public void RewardedAdGivesOneRewardOnce()
	{
		Game.Start("Upgrades", "ExPoints=100", "Level=3");
		Game.Do("click AdButton", "wait 0.1");
		upgrade shop = Shop();
		// All three counts start at 0, so a sum of 1 means exactly one reward; the second click
		// adds none.
		Assert.Equal(1, shop.AbabelNum + shop.HownNum + shop.LineNum);
		Game.Do("click AdButton", "wait 0.1");
		Assert.Equal(1, shop.AbabelNum + shop.HownNum + shop.LineNum);
		Assert.Equal("Wait For Next Level", Text("AdText"));

		Advertisement.isSupported = false;
		try
		{
			Game.Start("Upgrades", "ExPoints=100", "Level=3");
			// With Unity Ads off, the AdMob interstitial grants the reward instead.
			Game.Do("click AdButton", "wait 0.1");
			Assert.True(Game.Logged("AdMob: interstitial shown"));
			Assert.Equal(1, Shop().AbabelNum + Shop().HownNum + Shop().LineNum);

			// The timed interstitial has been shown already, so there is none left to earn the reward.
			Game.Start("Upgrades", "ExPoints=100", "Level=3");
			Game.Do("wait 30.1", "click AdButton", "wait 0.1");
			Assert.Equal("You Need Internet Connection", Text("AdText"));
			Assert.Equal(0, Shop().AbabelNum + Shop().HownNum + Shop().LineNum);

			StandInClient.LoadFails = true;
			Game.Start("Upgrades", "ExPoints=100", "Level=3");
			Game.Do("click AdButton", "wait 0.1");
			Assert.Equal("You Need Internet Connection", Text("AdText"));
			Assert.Equal(0, Shop().AbabelNum + Shop().HownNum + Shop().LineNum);
		}
		finally
		{
			Advertisement.isSupported = true;
			StandInClient.LoadFails = false;
		}
	}

	[Fact]
	public void BannersAndInterstitialFollowTheirCalls()
	{
		Game.Start("main");
		Assert.True(Game.Logged("AdMob: banner 320x50 at Top shown"));
		AdMobe banner = Game.Get<AdMobe>("Banner");
		banner.HideBanner();
		banner.ShowBanner();
		banner.DestroyAd();
		// [^$]* matches any run of characters other than '$', newlines included, so hidden, shown
		// and destroyed must appear in that order across the joined banner lines.
		Assert.Matches("hidden[^$]*shown[^$]*destroyed", string.Join("\n", Game.Log.FindAll(l => l.Contains("320x50"))));

		Game.Start("TheNewGameplay");
		// FindLast reads the most recent state of the 350x350 banner.
		Assert.EndsWith("350x350 at Bottom hidden", Game.Log.FindLast(l => l.Contains("350x350")));
		Game.Do("click PuasePtn");
		Assert.EndsWith("350x350 at Bottom shown", Game.Log.FindLast(l => l.Contains("350x350")));
		Game.Do("click PuasePtn");
		Assert.EndsWith("350x350 at Bottom hidden", Game.Log.FindLast(l => l.Contains("350x350")));

		Game.Start("Upgrades", "Level=3");
		// The Upgrades interstitial appears between 29.9 s and 30.1 s.
		Game.Do("wait 29.9");
		Assert.False(Game.Logged("AdMob: interstitial shown"));
		Game.Do("wait 0.2");
		Assert.True(Game.Logged("AdMob: interstitial shown"));
		Game.Get<AdMobeFull>("AdmobManger").DestroyAd();
		Assert.True(Game.Logged("AdMob: interstitial destroyed"));
	}
}
