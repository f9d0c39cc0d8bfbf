/*
 * Starts Unity Ads for Android or iOS per the Ios flag; ShowTheAds plays a ready Unity ad or falls
 * back to the interstitial on AdmobManger, writing GameCounter.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class TheAds : MonoBehaviour {

	public bool Ios;

	private AdMobeFull AdMobeFull;
	void Start () {

		// Start must run before ShowTheAds falls back, since AdMobeFull is looked up here.
		GameObject go = GameObject.Find ("AdmobManger");
		if (go)
			AdMobeFull = go.GetComponent <AdMobeFull> ();

		if (Advertisement.isSupported) {
			if(Ios != true){
				Advertisement.allowPrecache = true;
				Advertisement.Initialize ("YOUR_ANDROID_GAME_ID",false);
			}else if(Ios == true){
				Advertisement.allowPrecache = true;
				Advertisement.Initialize ("YOUR_IOS_GAME_ID",false);			}

		}
	}
	

	void Update () {

	}


	public void ShowTheAds(){

		if (Advertisement.isReady ()) {
			PlayerPrefs.SetInt ("GameCounter", 0);
			ShowOptions options = new ShowOptions ();
			options.pause = true;
				options.resultCallback = result => {
					Debug.Log (result.ToString ());
				};
			Advertisement.Show(null, options);

		} else {
			AdMobeFull.ShowFullAds();

			// GameCounter becomes 0 when the fallback had an ad loaded, otherwise 3.
			if(AdMobeFull.Loaded == true){
				PlayerPrefs.SetInt ("GameCounter", 0);
			} else {
				PlayerPrefs.SetInt ("GameCounter", 3);
			}
		}      
	}
	
}
