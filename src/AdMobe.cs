/*
 * Puts one standard-size banner ad at the top or bottom of the screen and lets other code hide,
 * show or destroy it. Start builds and loads the banner from the AndroidAdId value. The three
 * public methods all act on that banner, so calling any of them before Start has run hits a null
 * bannerView.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdMobe : MonoBehaviour
{

      public string AndroidAdId;
      public string IosAdId;
      public bool inTop;
      private string adUnitId;
      private BannerView bannerView;

        void Start()
        {

            adUnitId = AndroidAdId;
         

            if (inTop)
            {
                bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);


                AdRequest request = new AdRequest.Builder().Build();

                // Load the banner with the request.
                bannerView.LoadAd(request);
            }

            else
            {
                bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);

                AdRequest request = new AdRequest.Builder().Build();

                // Load the banner with the request.
                bannerView.LoadAd(request);
            }


        }

        void Update()
        {

        }
        public void HideBanner()
        {

            bannerView.Hide();
        }
        public void ShowBanner()
        {

            bannerView.Show();


        }

        public void DestroyAd()
        {

            bannerView.Destroy();
        }

}
