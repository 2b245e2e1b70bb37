using UnityEngine;
using System;

// When the daily reward is due. _DailyRewardsScreen stores "AlreadyCollected" true on a claim;
// that holds for the day kept in "DailyRewardDay", and a new calendar day makes the reward due.
public class _Daily {

	static string Today () { return DateTime.Now.ToString ("yyyy-MM-dd"); }

	public static void dailyrewards_initial () {
		if (!PlayerPrefs.HasKey ("DailyRewardDay")) {
			PlayerPrefs.SetString ("DailyRewardDay", Today ());
			PlayerPrefs.Save ();
		}
	}

	public static bool check () {
		if (PlayerPrefsX.GetBool ("AlreadyCollected", false) && PlayerPrefs.GetString ("DailyRewardDay") == Today ())
			return false;
		// Due: today becomes the day a claim counts for, and an earlier day's claim is cleared.
		PlayerPrefs.SetString ("DailyRewardDay", Today ());
		PlayerPrefsX.SetBool ("AlreadyCollected", false);
		PlayerPrefs.Save ();
		return true;
	}
}
