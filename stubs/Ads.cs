// Plain stand-ins for the three ad networks the pause menu asks in turn (Unity Ads, AppLovin,
// Heyzap). No ad is ready unless a test's own call sets ready; Show prints that the ad would show.
using UnityEngine;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool ready;

		public static bool IsReady ()
		{
			return ready;
		}

		public static void Show ()
		{
			Debug.Log ("Unity Ads: an ad would show");
		}
	}
}

public static class AppLovin
{
	public static bool ready;

	public static bool IsPreloadedInterstitialVideo ()
	{
		return ready;
	}

	public static void ShowInterstitial ()
	{
		Debug.Log ("AppLovin: an interstitial would show");
	}
}

namespace Heyzap
{
	public static class HZInterstitialAd
	{
		public static void Show ()
		{
			Debug.Log ("Heyzap: an interstitial would show");
		}
	}
}
