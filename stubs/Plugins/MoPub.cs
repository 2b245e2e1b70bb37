// Stand-in for the MoPub ads plug-in (not rebuilt): banner and interstitial calls print; no interstitial
// ever loads, so MoPubManager's events are never raised.
using System;
using UnityEngine;

public static class MoPub
{
	public static void showBanner (bool shouldShow) { Debug.Log ("[mopub] banner " + (shouldShow ? "shown" : "hidden")); }

	public static void showInterstitialAd (string adUnitId) { Debug.Log ("[mopub] show interstitial " + adUnitId + ": none loaded"); }
}

public static class MoPubAndroid
{
	public static void showBanner (bool shouldShow) { MoPub.showBanner (shouldShow); }
}

public static class MoPubManager
{
	public static event Action onInterstitialLoadedEvent;
	public static event Action onInterstitialFailedEvent;
}
