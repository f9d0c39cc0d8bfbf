// Stand-in for the AdMob plugin's platform client (no ad service here): keeps a banner's shown,
// hidden or destroyed state and an interstitial's loaded and shown state (a shown one is spent),
// and prints what it does. A test can set LoadFails to make every load fail.
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Common
{
	public class StandInClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
	{
		public static bool LoadFails;
		string what;
		bool loaded;
		public string State = "created";

		void Say(string state)
		{
			State = state;
			Debug.Log("AdMob: " + what + " " + state);
		}

		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			what = "banner " + adSize.Width + "x" + adSize.Height + " at " + position;
			Say("requested");
		}

		public void CreateInterstitialAd(string adUnitId) { what = "interstitial"; Say("created"); }

		public void LoadAd(AdRequest request)
		{
			loaded = !LoadFails;
			if (!loaded) Say("failed to load");
			else if (what == "interstitial") Say("loaded");
			else Say("shown");
		}

		public bool IsLoaded() { return loaded; }
		public void ShowBannerView() { Say("shown"); }
		public void HideBannerView() { Say("hidden"); }
		public void DestroyBannerView() { Say("destroyed"); }
		public void ShowInterstitial() { loaded = false; Say("shown"); }
		public void DestroyInterstitial() { loaded = false; Say("destroyed"); }
	}
}
