/*
 * Loads a 350 by 350 ad at the top or bottom of the screen, hides it at once, and lets other code
 * toggle it in and out of view. Every public method uses the banner that Start creates, so Start
 * must run first.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdMobeCustom : MonoBehaviour
{
       public string AndroidAdId;
      public string IosAdId;
      public bool inTop;
      public bool inPause;
      private string adUnitId;
      private BannerView bannerView;
        private bool isShowing;

        void Start()
        {

            adUnitId = AndroidAdId;
            

            if (inTop)
            {
                AdSize size = new AdSize(350, 350);
                bannerView = new BannerView(adUnitId, size, AdPosition.Top);


                AdRequest request = new AdRequest.Builder().Build();

                bannerView.LoadAd(request);
            }

            else
            {
                AdSize size = new AdSize(350, 350);
                bannerView = new BannerView(adUnitId, size, AdPosition.Bottom);

                AdRequest request = new AdRequest.Builder().Build();

                bannerView.LoadAd(request);
            }

            bannerView.Hide();
        }
        void Update()
        {

        }
        public void HideBanner()
        {

            bannerView.Hide();
        }
        /// <summary>
        /// Toggles on isShowing, which starts false, so the first call shows the banner and the
        /// next call hides it. HideBanner leaves the flag unchanged, so a call made after it still
        /// takes the hide branch.
        /// </summary>
        public void ShowBanner()
        {
            if (isShowing)
            {
                isShowing = false;
                bannerView.Hide();
            }

            else
            {

                isShowing = true;
                bannerView.Show();
            }

        }

        public void DestroyAd()
        {

            bannerView.Destroy();
        }
}
