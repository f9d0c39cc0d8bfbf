/*
 * Lets the player watch an ad for a random upgrade, at most once per instance. ShowAds prefers a
 * Unity Ads video and falls back to the interstitial on the AdmobManger object. Either path writes
 * the outcome into TheState, and Update polls that string each frame to grant the reward a single
 * time and refresh the UI.
 */
using UnityEngine;

using UnityEngine.Advertisements;
using UnityEngine.UI;

public class AdsReword : MonoBehaviour {
        public bool Ios =false;
        public Button TheAdShower;
        public Text TheAdText;
        private string TheState;
        private bool isShowed;
        private bool WonAds;
        private upgrade Upgrade2;
        public GameObject UpgradeOpj;
        public GameObject Canvas;
        private UiSetUp UiSetUp;
        private AdMobeFull AdMobeFull;

        void Start () {
        
            GameObject AdmobManger = GameObject.Find("AdmobManger");
			if (AdmobManger) {
				AdMobeFull = AdmobManger.GetComponent <AdMobeFull> ();
			}
            if (Advertisement.isSupported && !Ios)
            { //only use Ads if supported on platform         
                Advertisement.allowPrecache = true;

                Advertisement.Initialize("ANDROID_GAME_ID", false);
            }
            else if (Advertisement.isSupported && Ios)
            { //only use Ads if supported on platform 

                Advertisement.allowPrecache = true;

                Advertisement.Initialize("IOS_GAME_ID", false);
            }

            Upgrade2 = UpgradeOpj.GetComponent<upgrade>();
            UiSetUp = Canvas.GetComponent<UiSetUp>();
			isShowed = false;
            // The text "null" marks that no ad result has arrived yet; Update compares against
            // this string, not against a null reference.
            TheState = "null";
         
        
        }

        void Update()
        {

            if (TheState != "null" && !WonAds) {
                if (TheState == "Finished")
                {
                    // Random.Range with integer arguments excludes the upper bound, so i is 0 to
                    // 3. Both 0 and 1 grant AbabelNumUp, giving it a 2 in 4 chance against 1 in 4
                    // each for HownNumUp and LineNumUp.
                    int i = Random.Range(0, 4);
                    if (i == 1)
                    {
                        Upgrade2.AdsUp();
                        Upgrade2.AbabelNumUp();
                        WonAds = true;
                    }
                    else if (i == 2)
                    {
                        Upgrade2.AdsUp();
                        Upgrade2.HownNumUp();
                        WonAds = true;
                    }
                    else if (i == 3)
                    {
                        Upgrade2.AdsUp();
                        Upgrade2.LineNumUp();
                        WonAds = true;
                    }
                    else {
                        Upgrade2.AdsUp();
                        Upgrade2.AbabelNumUp();
                        WonAds = true;
                    }

                    UiSetUp.UIsetUp();
                }


            }
        }

        public void ShowAds() {

			if (!isShowed) {
				if (Advertisement.isReady ()) {
					isShowed = true;
					var options = new ShowOptions
					{
						pause = true,
						resultCallback = result =>
						{

							// Any result other than Finished, such as a skipped video, is stored
							// but grants nothing, and isShowed stays true, so the player cannot
							// try again.
							TheState = result.ToString();


						}
					};

					Advertisement.Show (null, options);

				} else {
			
					// Needs the AdmobManger object to have been found in Start; otherwise
					// AdMobeFull is null here.
					AdMobeFull.ShowFullAds ();
					if (AdMobeFull.Loaded) {
						isShowed = true;
						TheState = "Finished";	
					} else {
						TheAdText.text = "You Need Internet Connection";
					}
				}

			} else {
			
				TheAdText.text = "Wait For Next Level";
			}
        }

}
