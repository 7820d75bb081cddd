// Stand-in for the ad SDKs (Admob/Ads, UnityAds, Tapjoy, Chartboost): requests are printed, nothing is rewarded.
using UnityEngine;

public class Ads
{
	public static Ads ads = new Ads();
	public static bool HasPlayedGame;
	public static bool LoadingAdsShowed;
	public void hideAdmob() { Debug.Log("Ads: hideAdmob"); }
	public void showAllAds2() { Debug.Log("Ads: showAllAds2"); }
}

public class UnityAds
{
	public static UnityAds unityads = new UnityAds();
	public void ShowRewordAds() { Debug.Log("UnityAds: ShowRewordAds"); }
}

public class TapjoyAds
{
	public static TapjoyAds tapJoyAds = new TapjoyAds();
	public void ShowOffer() { Debug.Log("TapjoyAds: ShowOffer"); }
}

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");
		string name;
		CBLocation(string name) { this.name = name; }
		public override string ToString() { return name; }
	}

	public static class Chartboost
	{
		// No video is ever loaded.
		public static bool hasRewardedVideo(CBLocation location)
		{
			Debug.Log("Chartboost: hasRewardedVideo " + location + " = false");
			return false;
		}
		/// <summary>
		/// Only logs here; the Chartboost SDK would play the video and raise its completion
		/// delegate.
		/// </summary>
		public static void showRewardedVideo(CBLocation location) { Debug.Log("Chartboost: showRewardedVideo " + location); }
	}
}
