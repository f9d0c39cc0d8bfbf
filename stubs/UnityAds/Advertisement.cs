// Stand-in for Unity Ads (no ad service here): supported, ready once initialised, and Show calls
// back Finished, as a viewer who watched to the end. A test can set isSupported to false to reach
// the scripts' no-ad branches.
using System;
using UnityEngine;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public bool pause;
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool isSupported = true;
		public static bool allowPrecache;
		static bool initialized;

		public static void Initialize(string gameId, bool testMode)
		{
			initialized = true;
			Debug.Log("UnityAds: initialised " + gameId);
		}

		public static bool isReady() { return isSupported && initialized; }

		public static void Show(string zoneId, ShowOptions options)
		{
			Debug.Log("UnityAds: video shown and watched to the end");
			if (options != null && options.resultCallback != null) options.resultCallback(ShowResult.Finished);
		}
	}
}
