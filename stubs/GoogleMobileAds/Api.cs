// Stand-in for the missing part of Google's AdMob plugin (no ad service here): the public ad
// objects, working through the client interfaces that src/GoogleMobileAds/Common declares.
namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize(320, 50);
		public readonly int Width, Height;
		public AdSize(int width, int height) { Width = width; Height = height; }
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class BannerView
	{
		readonly GoogleMobileAds.Common.IGoogleMobileAdsBannerClient client = new GoogleMobileAds.Common.StandInClient();

		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { client.CreateBannerView(adUnitId, adSize, position); }
		public void LoadAd(AdRequest request) { client.LoadAd(request); }
		public void Show() { client.ShowBannerView(); }
		public void Hide() { client.HideBannerView(); }
		public void Destroy() { client.DestroyBannerView(); }
	}

	public class InterstitialAd
	{
		readonly GoogleMobileAds.Common.IGoogleMobileAdsInterstitialClient client = new GoogleMobileAds.Common.StandInClient();

		public InterstitialAd(string adUnitId) { client.CreateInterstitialAd(adUnitId); }
		public void LoadAd(AdRequest request) { client.LoadAd(request); }
		public bool IsLoaded() { return client.IsLoaded(); }
		public void Show() { client.ShowInterstitial(); }
		public void Destroy() { client.DestroyInterstitial(); }
	}
}
