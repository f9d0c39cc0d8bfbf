/*
 * Loads one interstitial ad when the scene starts and shows it on request. Other scripts call
 * ShowFullAds directly, or, when ShowerOn is set, it runs once after ShowAfter seconds. Callers
 * read Loaded right after ShowFullAds to learn whether the ad appeared.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;

public class AdMobeFull : MonoBehaviour
{

        public bool ShowerOn = false;
        public float ShowAfter;

        private InterstitialAd interstitial;
        public string AndroidAdId;
        public string IosAdId;
        private string adUnitId;
        public bool Loaded;

        void Start()
        {
           
                adUnitId = AndroidAdId;
                interstitial = new InterstitialAd(adUnitId);
                AdRequest request = new AdRequest.Builder().Build();
                interstitial.LoadAd(request);
            

            
            if (ShowerOn)
            {
                StartCoroutine(Shower());
            }

        }

        /// <summary>
        /// Shows only if loading already finished. Loaded tells whether this call showed the ad.
        /// </summary>
        public void ShowFullAds()
        {

            Loaded = false;
            if (interstitial.IsLoaded())
            {
                interstitial.Show();
                Loaded = true;

            }
        }

        /// <summary>
        /// Waits ShowAfter seconds and tries once; if the ad has not finished loading by then,
        /// nothing is shown and there is no retry.
        /// </summary>
        IEnumerator Shower() {

            yield return new WaitForSeconds(ShowAfter);
            ShowFullAds();
                    
        }


        public void DestroyAd()
        {

            interstitial.Destroy();
        }


}
