/*
 * Exposes each achievement as a static bool stored through PlayerPrefsX under a key equal to its
 * property name, read afresh on every get and saved to disk on every set.
 */
using UnityEngine;

// Achievement flags, kept in PlayerPrefs; EndScreenScript.LogAchivements reports the ones set.
public class AchievementsScript {

	/// <summary>
	/// A missing key reads false, so on a fresh install every achievement is unset.
	/// </summary>
	static bool Get (string key) { return PlayerPrefsX.GetBool (key, false); }

	/// <summary>
	/// Saves right after each write, so a flag set just before the app stops stays set; setting
	/// several flags costs one save each.
	/// </summary>
	static void Set (string key, bool value) {
		PlayerPrefsX.SetBool (key, value);
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Each key string equals its property name; changing a string leaves values stored under the
	/// old key unreachable.
	/// </summary>
	public static bool isTriSeriesWinner { get { return Get ("isTriSeriesWinner"); } set { Set ("isTriSeriesWinner", value); } }
	public static bool isPremierKnockoutWinner { get { return Get ("isPremierKnockoutWinner"); } set { Set ("isPremierKnockoutWinner", value); } }
	public static bool isChampionofChampions { get { return Get ("isChampionofChampions"); } set { Set ("isChampionofChampions", value); } }
	public static bool isPowerCupChampion { get { return Get ("isPowerCupChampion"); } set { Set ("isPowerCupChampion", value); } }
	public static bool isTournamentChampion { get { return Get ("isTournamentChampion"); } set { Set ("isTournamentChampion", value); } }
	public static bool isPowerShotMan { get { return Get ("isPowerShotMan"); } set { Set ("isPowerShotMan", value); } }
	public static bool isSuperCentury { get { return Get ("isSuperCentury"); } set { Set ("isSuperCentury", value); } }
	public static bool isAmateur { get { return Get ("isAmateur"); } set { Set ("isAmateur", value); } }
	public static bool isSemiProfessional { get { return Get ("isSemiProfessional"); } set { Set ("isSemiProfessional", value); } }
	public static bool isProfessional { get { return Get ("isProfessional"); } set { Set ("isProfessional", value); } }
	public static bool isWorldClass { get { return Get ("isWorldClass"); } set { Set ("isWorldClass", value); } }
	public static bool isLegendary { get { return Get ("isLegendary"); } set { Set ("isLegendary", value); } }
	public static bool isChampionOfChallenges { get { return Get ("isChampionOfChallenges"); } set { Set ("isChampionOfChallenges", value); } }
}
