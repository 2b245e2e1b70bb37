/*
 * Keeps career counters as static int properties in PlayerPrefs, each read on get and saved on
 * set. A screen component copies six of them into its texts when the scene starts and whenever
 * init is called again.
 */
using UnityEngine;
using UnityEngine.UI;

// Career figures, kept in PlayerPrefs under their own names, and the career screen that shows them.
public class CareerScript : MonoBehaviour {

	public Text matchesPlayedText;
	public Text matchesWonText;
	public Text highestScoreText;
	public Text sixesText;
	public Text trophiesText;
	public Text streakText;

	// The menu scene is reloaded after every match, so this shows the figures as they stand; it has
	// to run after MenuVisibilityScript.Start, which counts a tournament trophy.
	void Start () {
		init ();
	}

	/// <summary>
	/// Reads every value from PlayerPrefs at call time, so calling it again after the counters
	/// change refreshes the screen; an unset counter shows "0".
	/// </summary>
	public void init () {
		matchesPlayedText.text = profileMatchesPlayed.ToString ();
		matchesWonText.text = profileMatchesWon.ToString ();
		highestScoreText.text = profileHighestScore.ToString ();
		sixesText.text = profileSixesHit.ToString ();
		trophiesText.text = profileTrophiesWon.ToString ();
		streakText.text = WinStreak.ToString ();
	}

	/// <summary>
	/// A missing key reads 0, so a compound update such as profileMatchesPlayed += 1 on a fresh
	/// install gets 0 and stores 1.
	/// </summary>
	static int Get (string key) { return PlayerPrefs.GetInt (key, 0); }

	/// <summary>
	/// Every write is saved at once, so a counter survives the app stopping right after it changes;
	/// each assignment is its own save.
	/// </summary>
	static void Set (string key, int value) {
		PlayerPrefs.SetInt (key, value);
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Each key string equals its property name; changing a string leaves values stored under the
	/// old key unreachable.
	/// </summary>
	public static int profileSixesHit { get { return Get ("profileSixesHit"); } set { Set ("profileSixesHit", value); } }
	public static int profileHighestScore { get { return Get ("profileHighestScore"); } set { Set ("profileHighestScore", value); } }
	public static int profileMatchesPlayed { get { return Get ("profileMatchesPlayed"); } set { Set ("profileMatchesPlayed", value); } }
	public static int profileMatchesWon { get { return Get ("profileMatchesWon"); } set { Set ("profileMatchesWon", value); } }
	public static int profileTrophiesWon { get { return Get ("profileTrophiesWon"); } set { Set ("profileTrophiesWon", value); } }
	public static int WinStreak { get { return Get ("WinStreak"); } set { Set ("WinStreak", value); } }
	public static int WinStreakForLeaderBoard { get { return Get ("WinStreakForLeaderBoard"); } set { Set ("WinStreakForLeaderBoard", value); } }
	public static int LoseAllOut { get { return Get ("LoseAllOut"); } set { Set ("LoseAllOut", value); } }
	public static int LoseOverExhausted { get { return Get ("LoseOverExhausted"); } set { Set ("LoseOverExhausted", value); } }
	public static int MoreFromPauseScreen { get { return Get ("MoreFromPauseScreen"); } set { Set ("MoreFromPauseScreen", value); } }
	public static int ShopFromPowerShotExhaust { get { return Get ("ShopFromPowerShotExhaust"); } set { Set ("ShopFromPowerShotExhaust", value); } }
	public static int ShopFromPauseScreen { get { return Get ("ShopFromPauseScreen"); } set { Set ("ShopFromPauseScreen", value); } }
	public static int ShopFromEndSceen { get { return Get ("ShopFromEndSceen"); } set { Set ("ShopFromEndSceen", value); } }
	public static int SoundOFFInIntroScreen { get { return Get ("SoundOFFInIntroScreen"); } set { Set ("SoundOFFInIntroScreen", value); } }
	public static int SoundONInIntroScreen { get { return Get ("SoundONInIntroScreen"); } set { Set ("SoundONInIntroScreen", value); } }
}
