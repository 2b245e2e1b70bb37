// Stand-in for the Unity Ads helper (rewarded video, not rebuilt): there is never an ad to show (no fill);
// ShowAd prints and reports the video as not finished.
using System;
using UnityEngine;

public static class UnityAdsHelper
{
	public static bool IsReady () { return false; }

	public static void ShowAd (string zoneId, Action<bool> handleFinished)
	{
		Debug.Log ("[unity ads] show " + zoneId + ": no ad available");
		handleFinished (false);
	}

	public static void _handleFinished (bool finished) { Debug.Log ("[unity ads] video " + (finished ? "finished" : "not finished, no reward")); }
}
