// Stand-in for the game's ad wrappers over MoPub, AdMaker and MoPubHelper (ads are not rebuilt): banner
// and interstitial calls print; no interstitial ever loads.
using UnityEngine;

public static class AdMaker
{
	public static bool bCallExitBanner, bExitBannerCallLock, isInterstititialLoaded;

	public static void CreateBanner () { Debug.Log ("[ads] banner created"); }
	public static void CreateExitBanner () { Debug.Log ("[ads] exit banner created"); }
	public static void ShowExitBanner () { Debug.Log ("[ads] exit banner shown"); }
	public static void InterstitialEventOccured () { Debug.Log ("[ads] interstitial moment: none loaded"); }
	public static void InterstitialEventOccured_requester () { Debug.Log ("[ads] interstitial requested: no fill"); }
}

public static class MoPubHelper
{
	public static void HideBanner () { MoPub.showBanner (false); }
}
