/*
 * Loads the game's tuning data from JSON and stores it in PlayerPrefs through PlayerPrefsX:
 * challenge targets, knockout targets, tournament score limits, a timer, shop values, knockout
 * descriptions and team rosters. Start first reads a version number, online through a root config
 * or else from the bundled "miscellaneous" resource, and compares it with the saved "JsonVersion".
 * When no version is saved or the new one is higher, all seven loaders run, as coroutines when
 * online or as plain calls when offline. Each online loader fetches the root config for itself,
 * downloads the URL listed under its own key and falls back to the bundled Resources text on a
 * failed request. The loaders share no state with each other; Start waits a fixed ten seconds
 * instead of watching them, then saves the version and hands control to the menu.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using SimpleJSON;

/// <summary>
/// Inspector setup this code depends on: _levels must hold exactly five entries, one per LevelName.
/// Each level's four arrays need at least 10 slots, and each _knocks array needs at least 7.
/// _Tourney_socres.LowerLimit must be at least as long as UpperLimit, and both
/// FetchingData_loadingScreen and menuscript must be assigned.
/// </summary>
public class load_challenge_scores : MonoBehaviour {

	/// <summary>
	/// One challenge level, stored as four parallel arrays indexed by challenge number 0 to 9 and
	/// filled from the JSON object named by the matching LevelName entry.
	/// </summary>
	[System.Serializable]
	public class Levels
	{
		public int[] Score;
		public int[] Over;
		public int[] Wicket;
		public int[] OpponentScore;
	}

	/// <summary>
	/// The knockout targets, stored as four parallel arrays filled from the first seven entries of
	/// the "PremeirKnockout" JSON array.
	/// </summary>
	[System.Serializable]
	public class PremeirKnock
	{
		public int[] Score;
		public int[] Over;
		public int[] Wicket;
		public int[] OpponentScore;
	}

	/// <summary>
	/// Per-tournament score bounds, where index i of both arrays comes from entry i of the
	/// "Tournament" JSON array.
	/// </summary>
	[System.Serializable]
	public class Tourney_score
	{
		public int[] UpperLimit;
		public int[] LowerLimit;
	}

	public Tourney_score _Tourney_socres;
	public PremeirKnock _knocks;
	public Levels[] _levels;
	/// <summary>
	/// Parsed challenge JSON; both LoadData_Offline and LoadData_Online write this node and the raw
	/// text below it, so the later writer wins.
	/// </summary>
	public SimpleJSON.JSONNode dynamic_values;
	string jsonstring;
	public SimpleJSON.JSONNode knock_dynamic_values;
	string knock_jsonstring;
	public SimpleJSON.JSONNode root_values;
	string rootjsonstring;
	public SimpleJSON.JSONNode root_values1;
	string rootjsonstring1;
	public static load_challenge_scores _inst;
	public static bool Will_load_json_once;
	/// <summary>
	/// JSON keys for the five levels, where index i fills _levels[i]. These indices are zero-based,
	/// but the PlayerPrefs keys use level numbers 1 to 5.
	/// </summary>
	public string[] LevelName = new string[]{ "Level_1", "Level_2", "Level_3", "Level_4", "Level_5" };
	public GameObject FetchingData_loadingScreen;
	public MenuScreenScript menuscript;
	public SimpleJSON.JSONNode version_values;
	string jsonstring_version;
	public SimpleJSON.JSONNode version_values_2;
	string rootjsonstring_version;

	// Tourney Limits 
	public SimpleJSON.JSONNode dynamic_limits_new, root_values2;
	string jsonstring_new, rootjsonstring2;

	// PNS Time
	public SimpleJSON.JSONNode dynamic_PNS_time, root_values3;
	string jsonstring_time, rootjsonstring3;

	// Store 
	public SimpleJSON.JSONNode dynamic_values_store;
	string jsonstring_store;
	public SimpleJSON.JSONNode root_values1_store;
	string rootjsonstring1_Store;
	/// <summary>
	/// Static, so every instance shares it; its length of five sets how many "Shop" entries are
	/// read.
	/// </summary>
	public static int[] _values = new int[5];

	// KNOCKOUT DESCRIPTIONS
	public SimpleJSON.JSONNode dynamic_values_knockout_description;
	string jsonstring_knockout_description;
	public SimpleJSON.JSONNode root_values1_knockout_description;
	string rootjsonstring1_knockout_description;
	/// <summary>
	/// Static; its length of seven sets how many description entries are read.
	/// </summary>
	public static string[] _knockout_description_string = new string[7];

	//Players
	public SimpleJSON.JSONNode dynamic_values_PlayerNames;
	string jsonstring_PlayerNames;
	public SimpleJSON.JSONNode root_values1_PlayerNames;
	string rootjsonstring1_PlayerNames;
	/// <summary>
	/// Scratch buffers for one team of 14. SavePlayerNames refills them for each team and writes
	/// them out before moving to the next team.
	/// </summary>
	string[] players = new string[14], battingstyle = new string[14], playertype = new string[14];
	/// <summary>
	/// These strings serve both as the top-level keys of the player-names JSON and as PlayerPrefs
	/// key prefixes, so they must match the JSON keys exactly, including spaces and dots.
	/// </summary>
	string[] teams = {"India","Australia","New Zealand","South Africa","Pakistan","Sri Lanka","Bangladesh","England","West Indies","Zimbabwe","Ireland","U.A.E","Scotland","Afghanistan","Bangalore Blasters","Delhi Fighters","Pune Strikers","Kolkata Wildcats","Mumbai Champions","Gujarat Warriors","Punjab Lions","Hyderabad Heroes"};
	int[] skillindex = new int[14];


	/// <summary>
	/// Unity runs Awake before Start on the same object, so _inst is already set by the time any
	/// loader reads through it.
	/// </summary>
	void Awake()
	{
		// Only the first instance registers itself; the offline loaders read the timer back through
		// _inst, so a later copy parses into its own fields but reads the first instance's.
		if (_inst == null)
		{
			_inst = this;
		}
	}

	// Use this for initialization
	IEnumerator Start () {

		// The reachability check only selects a path; a request can still fail, and every failure
		// ends on the bundled file.
		if (Application.internetReachability != NetworkReachability.NotReachable) {
			print ("is net On");
			//check for version here
			WWW rootwww1 = new WWW (GameConstants.INTERS_FREQUENCY_LINK);
			yield return rootwww1;
			// The version file's address comes from the root config; without it the failed root
			// request stands for the version file's.
			WWW www = rootwww1;
			if (rootwww1.error == null) {
				rootjsonstring_version = rootwww1.data;
				print ("version : " + rootjsonstring_version);
				version_values_2 = SimpleJSON.JSON.Parse (rootjsonstring_version);
				// The version file is listed under the "miscellaneous" key, the same key
				// LoadPNSTIMEOnline uses, so the version number and the timer come from one file.
				string url = (string)version_values_2 ["result"] ["extras"] ["miscellaneous"];
				www = new WWW (url);
				yield return www;
			}
			if (www.error == null) {
				jsonstring_version = www.data;
				Debug.Log ("online data for challenges : " + jsonstring);
			} else {
				// Both a failed root request and a failed version request end here; the bundled
				// asset must exist, because txt.text is read without a null check.
				TextAsset txt = (TextAsset)Resources.Load ("miscellaneous", typeof(TextAsset));
				jsonstring_version = txt.text;
			}
			// Only "Version" is read from this node, as an integer, in the comparison below.
			version_values = SimpleJSON.JSON.Parse (jsonstring_version);

		} else {
			print ("the net is off");
			TextAsset txt = (TextAsset)Resources.Load ("miscellaneous", typeof(TextAsset));
			jsonstring_version = txt.text;
			version_values = SimpleJSON.JSON.Parse (jsonstring_version);
		}


		// A saved version triggers a reload only when the fetched number is strictly higher: with
		// 3 saved, a fetched 4 reloads, while 3 or 2 goes straight to the menu.
		if (PlayerPrefs.HasKey ("JsonVersion")) {
			if (version_values ["Version"].AsInt > PlayerPrefs.GetInt ("JsonVersion")) {
				FetchingData_loadingScreen.SetActive (true);
				// Reachability is checked again here, so the loaders can take the offline path
				// even if the version came online, or the reverse.
				if (Application.internetReachability != NetworkReachability.NotReachable) {
					print ("When the version changes online");
					//GET BAT-BALL DATA 
					StartCoroutine (LoadData_Online ());
					//GET PNS TIME 
					StartCoroutine (LoadPNSTIMEOnline ());
					//GET SCORE DATA 
					StartCoroutine (LoadScoreDataOnline ());
					//GET KNOCKOUTS 
					StartCoroutine (Premeir_knock_online_data ());
					//GET STORE 
					StartCoroutine (Store_LoadData_Online ());
					//GET KNOCKOUT DESCRIPTIONS 
					StartCoroutine (knockout_description_online());
					//GET PLAYER NAMES 
					StartCoroutine (PlayerNames_Online ());
				} else {
					// The offline loaders run one after another and finish before the wait below
					// starts.
					LoadData_Offline ();
					LoadPNSTIMEOffline ();
					Premeir_knock_offline_data ();
					LoadScoreDataOffline ();
					Store_LoadData_Offline ();
					knockout_description_offline();
					PlayerNames_Offline ();
				}
				// The loading screen ends on a fixed ten-second wait, not on the loaders
				// finishing; an online loader still downloading after that writes its data once
				// the menu is already open.
				yield return new WaitForSeconds (10);
				// The new version is stored once the loaders have had their time, so a launch
				// closed before that loads the data again.
				PlayerPrefs.SetInt ("JsonVersion", version_values ["Version"].AsInt);
				FetchingData_loadingScreen.SetActive (false);
				menuscript.askForPermissionExplicit ();
			} else {
				print ("same version of data");
				menuscript.askForPermissionExplicit ();
			}
		} else {
			// First launch, with no saved version, so every data set loads whatever the fetched
			// version is.
			FetchingData_loadingScreen.SetActive (true);
			if (Application.internetReachability != NetworkReachability.NotReachable) {
				print ("1st time call for json with 1st version online");
				//GET BAT-BALL DATA 
				StartCoroutine (LoadData_Online ());
				//GET PNS TIME 
				StartCoroutine (LoadPNSTIMEOnline ());
				//GET SCORE DATA 
				StartCoroutine (LoadScoreDataOnline ());
				//GET KNOCKOUTS 
				StartCoroutine (Premeir_knock_online_data ());
				//GET STORE 
				StartCoroutine (Store_LoadData_Online ());
				//GET KNOCKOUT DESCRIPTIONS 
				StartCoroutine (knockout_description_online());
				//GET PLAYER NAMES 
				StartCoroutine (PlayerNames_Online ());
			} else {
				print("OFF line version 1st time when internet not connected");
				LoadData_Offline ();
				LoadPNSTIMEOffline ();
				Premeir_knock_offline_data ();
				LoadScoreDataOffline ();
				Store_LoadData_Offline ();
				knockout_description_offline();
				PlayerNames_Offline ();
			}
			// The same fixed wait as in the update branch, after which the version is stored for
			// later launches.
			yield return new WaitForSeconds (10);
			PlayerPrefs.SetInt ("JsonVersion", version_values ["Version"].AsInt);
			FetchingData_loadingScreen.SetActive (false);
			menuscript.askForPermissionExplicit ();
		}
		yield return new WaitForEndOfFrame ();
	}


	// OFFLINE LOADING
	void LoadData_Offline()
	{
		// The bundled "challenge_scores" JSON must contain objects "Level_1" to "Level_5", each an
		// array of at least ten entries with Score, Over, Wicket and OpponentScore.
		TextAsset txt = (TextAsset)Resources.Load ("challenge_scores", typeof(TextAsset));
		jsonstring = txt.text;
		dynamic_values = SimpleJSON.JSON.Parse (jsonstring);
		for (int i = 0; i < _levels.Length; i++) {
			for (int j = 0; j < 10; j++) {
				// For example, dynamic_values["Level_2"][3]["Score"] is written to
				// _levels[1].Score[3], because i = 1 selects "Level_2".
				_levels [i].Score [j] = dynamic_values [LevelName [i]] [j] ["Score"].AsInt;
				_levels [i].Over [j] = dynamic_values [LevelName [i]] [j] ["Over"].AsInt;
				_levels [i].Wicket [j] = dynamic_values [LevelName [i]] [j] ["Wicket"].AsInt;
				_levels [i].OpponentScore [j] = dynamic_values [LevelName [i]] [j] ["OpponentScore"].AsInt;
			}
		}
		// The keys take the form challenge_level_N_field with N from 1 to 5, and _levels[0] to
		// _levels[4] are indexed directly, so fewer than five levels throws here.
		PlayerPrefsX.SetIntArray ("challenge_level_1_score", _levels [0].Score);
		PlayerPrefsX.SetIntArray ("challenge_level_2_score", _levels [1].Score);
		PlayerPrefsX.SetIntArray ("challenge_level_3_score", _levels [2].Score);
		PlayerPrefsX.SetIntArray ("challenge_level_4_score", _levels [3].Score);
		PlayerPrefsX.SetIntArray ("challenge_level_5_score", _levels [4].Score);
		PlayerPrefsX.SetIntArray ("challenge_level_1_over", _levels [0].Over);
		PlayerPrefsX.SetIntArray ("challenge_level_2_over", _levels [1].Over);
		PlayerPrefsX.SetIntArray ("challenge_level_3_over", _levels [2].Over);
		PlayerPrefsX.SetIntArray ("challenge_level_4_over", _levels [3].Over);
		PlayerPrefsX.SetIntArray ("challenge_level_5_over", _levels [4].Over);
		PlayerPrefsX.SetIntArray ("challenge_level_1_wicket", _levels [0].Wicket);
		PlayerPrefsX.SetIntArray ("challenge_level_2_wicket", _levels [1].Wicket);
		PlayerPrefsX.SetIntArray ("challenge_level_3_wicket", _levels [2].Wicket);
		PlayerPrefsX.SetIntArray ("challenge_level_4_wicket", _levels [3].Wicket);
		PlayerPrefsX.SetIntArray ("challenge_level_5_wicket", _levels [4].Wicket);
		PlayerPrefsX.SetIntArray ("challenge_level_1_oppscore", _levels [0].OpponentScore);
		PlayerPrefsX.SetIntArray ("challenge_level_2_oppscore", _levels [1].OpponentScore);
		PlayerPrefsX.SetIntArray ("challenge_level_3_oppscore", _levels [2].OpponentScore);
		PlayerPrefsX.SetIntArray ("challenge_level_4_oppscore", _levels [3].OpponentScore);
		PlayerPrefsX.SetIntArray ("challenge_level_5_oppscore", _levels [4].OpponentScore);
	} 

	// ONLINE LOADING
	IEnumerator LoadData_Online()
	{
		// If the root config fails, the bundled data is loaded and the coroutine stops before any
		// parsing.
		WWW rootwww1 = new WWW (GameConstants.INTERS_FREQUENCY_LINK);
		yield return rootwww1;
		if (rootwww1.error == null) {
			rootjsonstring1 = rootwww1.data;
		} else {
			LoadData_Offline ();
			yield break;
		}
		// The root config lists one URL per data set under result.extras; every online loader
		// fetches this root file again for itself, and without it loads the bundled file.
		root_values1 = SimpleJSON.JSON.Parse (rootjsonstring1);
		// The challenge data URL is listed under "challenge_scores" in the root config.
		string url = (string)root_values1 ["result"] ["extras"] ["challenge_scores"];
		WWW www = new WWW (url);
		yield return www;
		// A failed download still goes through the same parse and store steps, only with the
		// bundled text.
		if (www.error == null) {
			jsonstring = www.data;
			Debug.Log ("online data for challenges : " + jsonstring);
		} else {
			TextAsset txt = (TextAsset)Resources.Load ("challenge_scores", typeof(TextAsset));
			jsonstring = txt.text;
		}
		dynamic_values = SimpleJSON.JSON.Parse (jsonstring);
		// This loop uses the same JSON-to-array mapping as LoadData_Offline.
		for (int i = 0; i < _levels.Length; i++) {
			for (int j = 0; j < 10; j++) {
				_levels [i].Score [j] = dynamic_values [LevelName [i]] [j] ["Score"].AsInt;
				_levels [i].Over [j] = dynamic_values [LevelName [i]] [j] ["Over"].AsInt;
				_levels [i].Wicket [j] = dynamic_values [LevelName [i]] [j] ["Wicket"].AsInt;
				_levels [i].OpponentScore [j] = dynamic_values [LevelName [i]] [j] ["OpponentScore"].AsInt;
			}
		}
		PlayerPrefsX.SetIntArray ("challenge_level_1_score", _levels [0].Score);
		PlayerPrefsX.SetIntArray ("challenge_level_2_score", _levels [1].Score);
		PlayerPrefsX.SetIntArray ("challenge_level_3_score", _levels [2].Score);
		PlayerPrefsX.SetIntArray ("challenge_level_4_score", _levels [3].Score);
		PlayerPrefsX.SetIntArray ("challenge_level_5_score", _levels [4].Score);
		PlayerPrefsX.SetIntArray ("challenge_level_1_over", _levels [0].Over);
		PlayerPrefsX.SetIntArray ("challenge_level_2_over", _levels [1].Over);
		PlayerPrefsX.SetIntArray ("challenge_level_3_over", _levels [2].Over);
		PlayerPrefsX.SetIntArray ("challenge_level_4_over", _levels [3].Over);
		PlayerPrefsX.SetIntArray ("challenge_level_5_over", _levels [4].Over);
		PlayerPrefsX.SetIntArray ("challenge_level_1_wicket", _levels [0].Wicket);
		PlayerPrefsX.SetIntArray ("challenge_level_2_wicket", _levels [1].Wicket);
		PlayerPrefsX.SetIntArray ("challenge_level_3_wicket", _levels [2].Wicket);
		PlayerPrefsX.SetIntArray ("challenge_level_4_wicket", _levels [3].Wicket);
		PlayerPrefsX.SetIntArray ("challenge_level_5_wicket", _levels [4].Wicket);
		PlayerPrefsX.SetIntArray ("challenge_level_1_oppscore", _levels [0].OpponentScore);
		PlayerPrefsX.SetIntArray ("challenge_level_2_oppscore", _levels [1].OpponentScore);
		PlayerPrefsX.SetIntArray ("challenge_level_3_oppscore", _levels [2].OpponentScore);
		PlayerPrefsX.SetIntArray ("challenge_level_4_oppscore", _levels [3].OpponentScore);
		PlayerPrefsX.SetIntArray ("challenge_level_5_oppscore", _levels [4].OpponentScore);

		// A zero first score counts as empty data, which is also what a missing entry parses to.
		// The bundled file then overwrites both the arrays and the saved keys; for example, a
		// reachable URL serving {} stores zeros and is replaced right away.
		if (_levels [0].Score [0] == 0) {
			LoadData_Offline ();
		}
	}

	//KNOCKOUT OFFLINE
	void Premeir_knock_offline_data()
	{
		// The bundled file must hold a "PremeirKnockout" array with at least seven entries.
		TextAsset txt = (TextAsset)Resources.Load ("premeir_knockout_data", typeof(TextAsset));
		knock_jsonstring = txt.text;
		knock_dynamic_values = SimpleJSON.JSON.Parse (knock_jsonstring);
		for (int j = 0; j < 7; j++) {
			_knocks.Score [j] = knock_dynamic_values ["PremeirKnockout"] [j] ["Score"].AsInt;
			_knocks.Over [j] = knock_dynamic_values ["PremeirKnockout"] [j] ["Over"].AsInt;
			_knocks.Wicket [j] = knock_dynamic_values ["PremeirKnockout"] [j] ["Wicket"].AsInt;
			_knocks.OpponentScore [j] = knock_dynamic_values ["PremeirKnockout"] [j] ["OpponentScore"].AsInt;
		}
		// These four keys are written whole each time, replacing any earlier values.
		PlayerPrefsX.SetIntArray ("PremeirKnockout_score", _knocks.Score);
		PlayerPrefsX.SetIntArray ("PremeirKnockout_over", _knocks.Over);
		PlayerPrefsX.SetIntArray ("PremeirKnockout_wicket", _knocks.Wicket);
		PlayerPrefsX.SetIntArray ("PremeirKnockout_oppscore", _knocks.OpponentScore);
	}

	// KNOCKOUT ONLINE DATA 
	IEnumerator Premeir_knock_online_data()
	{
		// If the root config fails, the bundled knockout data is loaded and the coroutine stops.
		WWW rootwww = new WWW (GameConstants.INTERS_FREQUENCY_LINK);
		yield return rootwww;
		if (rootwww.error == null) {
			rootjsonstring = rootwww.data;
		} else {
			Premeir_knock_offline_data ();
			yield break;
		}
		root_values = SimpleJSON.JSON.Parse (rootjsonstring);
		// The knockout URL is listed under "premeir_knockout_data", the same name as the bundled
		// resource.
		string url_knock = (string)root_values ["result"] ["extras"] ["premeir_knockout_data"];
		WWW www2 = new WWW (url_knock);
		yield return www2;
		// Any download error falls back to the bundled text, which is then parsed the same way.
		if (www2.error == null) {
			knock_jsonstring = www2.data;
			Debug.Log ("online data for premeir knockout : " + knock_jsonstring);
		} else {
			TextAsset txt1 = (TextAsset)Resources.Load ("premeir_knockout_data", typeof(TextAsset));
			knock_jsonstring = txt1.text;
		}
		knock_dynamic_values = SimpleJSON.JSON.Parse (knock_jsonstring);
		for (int j = 0; j < 7; j++) {
			_knocks.Score [j] = knock_dynamic_values ["PremeirKnockout"] [j] ["Score"].AsInt;
			_knocks.Over [j] = knock_dynamic_values ["PremeirKnockout"] [j] ["Over"].AsInt;
			_knocks.Wicket [j] = knock_dynamic_values ["PremeirKnockout"] [j] ["Wicket"].AsInt;
			_knocks.OpponentScore [j] = knock_dynamic_values ["PremeirKnockout"] [j] ["OpponentScore"].AsInt;
		}
		PlayerPrefsX.SetIntArray ("PremeirKnockout_score", _knocks.Score);
		PlayerPrefsX.SetIntArray ("PremeirKnockout_over", _knocks.Over);
		PlayerPrefsX.SetIntArray ("PremeirKnockout_wicket", _knocks.Wicket);
		PlayerPrefsX.SetIntArray ("PremeirKnockout_oppscore", _knocks.OpponentScore);
		// A zero first knockout score counts as empty, and the bundled data replaces what was just
		// stored.
		if (_knocks.Score [0] == 0) {
			Premeir_knock_offline_data ();
		}
	}

	// Tournament Lower And Upper Limit
	public void LoadScoreDataOffline()
	{
		// Public, so other code can reload the bundled limits, which replaces both arrays and
		// their saved keys.
		TextAsset txt = (TextAsset)Resources.Load ("tourney_scores", typeof(TextAsset));
		jsonstring_new = txt.text;
		dynamic_limits_new = SimpleJSON.JSON.Parse (jsonstring_new);
		Debug.Log ("offline data for tournaments : " + jsonstring_new);
		// UpperLimit's length sets how many "Tournament" entries are read; LowerLimit is indexed
		// with the same i.
		for (int i = 0; i < _Tourney_socres.UpperLimit.Length; i++) {
			_Tourney_socres.UpperLimit [i] = dynamic_limits_new ["Tournament"] [i] ["Dynamic_upper_limit"].AsInt;
			_Tourney_socres.LowerLimit [i] = dynamic_limits_new ["Tournament"] [i] ["Dynamic_lower_limit"].AsInt;
		}
		// Saved as two separate arrays whose indices pair up by tournament.
		PlayerPrefsX.SetIntArray ("Tournament_upperlimit", _Tourney_socres.UpperLimit);
		PlayerPrefsX.SetIntArray ("Tournament_lowerlimit", _Tourney_socres.LowerLimit);
	}

	// Tournament Lower And Upper Limit
	public IEnumerator LoadScoreDataOnline()
	{
		// If the root config fails, the bundled limits are loaded and the coroutine stops.
		WWW rootwww2 = new WWW (GameConstants.INTERS_FREQUENCY_LINK);
		yield return rootwww2;
		if (rootwww2.error == null) {
			rootjsonstring2 = rootwww2.data;
		} else {
			LoadScoreDataOffline ();
			yield break;
		}
		root_values2 = SimpleJSON.JSON.Parse (rootjsonstring2);
		// The limits URL is listed under "tourney_scores".
		string urlScore = (string)root_values2 ["result"] ["extras"] ["tourney_scores"];
		WWW www3 = new WWW (urlScore);
		yield return www3;
		if (www3.error == null) {
			jsonstring_new = www3.data;
			Debug.Log ("online data for tournaments : " + jsonstring_new);
		} else {
			TextAsset txt = (TextAsset)Resources.Load ("tourney_scores", typeof(TextAsset));
			jsonstring_new = txt.text;
		}
		dynamic_limits_new = SimpleJSON.JSON.Parse (jsonstring_new);
		for (int i = 0; i < _Tourney_socres.UpperLimit.Length; i++) {
			_Tourney_socres.UpperLimit [i] = dynamic_limits_new ["Tournament"] [i] ["Dynamic_upper_limit"].AsInt;
			_Tourney_socres.LowerLimit [i] = dynamic_limits_new ["Tournament"] [i] ["Dynamic_lower_limit"].AsInt;
		}
		PlayerPrefsX.SetIntArray ("Tournament_upperlimit", _Tourney_socres.UpperLimit);
		PlayerPrefsX.SetIntArray ("Tournament_lowerlimit", _Tourney_socres.LowerLimit);

		// A zero first upper limit counts as empty data and the bundled limits replace it.
		if (dynamic_limits_new ["Tournament"] [0] ["Dynamic_upper_limit"].AsInt == 0) {
			LoadScoreDataOffline ();
		}
	}

	// PNS TIMER
	public void LoadPNSTIMEOffline()
	{
		// This reads the same bundled "miscellaneous" file that Start uses for the version number.
		TextAsset txt = (TextAsset)Resources.Load ("miscellaneous", typeof(TextAsset));
		jsonstring_time = txt.text;
		dynamic_PNS_time = SimpleJSON.JSON.Parse (jsonstring_time);
		// The timer is read back through the static _inst, the registered instance.
		int PNS_timer = _inst.dynamic_PNS_time ["PNS"] [0] ["TimeInSeconds"].AsInt;
		// Only the two timer loaders call PlayerPrefs.Save in this class.
		PlayerPrefs.SetInt ("PNS_timer_prefs", PNS_timer);
		PlayerPrefs.Save ();
	}
	// PNS TIMER
	public IEnumerator LoadPNSTIMEOnline()
	{
		// If the root config fails, the bundled timer is loaded and the coroutine stops.
		WWW rootwww3 = new WWW (GameConstants.INTERS_FREQUENCY_LINK);
		yield return rootwww3;
		if (rootwww3.error == null) {
			rootjsonstring3 = rootwww3.data;
		} else {
			LoadPNSTIMEOffline ();
			yield break;
		}
		root_values3 = SimpleJSON.JSON.Parse (rootjsonstring3);
		// This is the same URL Start already downloaded for the version, requested a second time
		// here.
		string urlTime = (string)root_values3 ["result"] ["extras"] ["miscellaneous"];
		WWW www3 = new WWW (urlTime);
		yield return www3;
		if (www3.error == null) {
			jsonstring_time = www3.data;
			Debug.Log ("online data for PNS : " + jsonstring_time);
		} else {
			TextAsset txt = (TextAsset)Resources.Load ("miscellaneous", typeof(TextAsset));
			jsonstring_time = txt.text;
		}
		dynamic_PNS_time = SimpleJSON.JSON.Parse (jsonstring_time);
		int PNS_timer = _inst.dynamic_PNS_time ["PNS"] [0] ["TimeInSeconds"].AsInt;
		PlayerPrefs.SetInt ("PNS_timer_prefs", PNS_timer);
		PlayerPrefs.Save ();
		// A zero timer counts as missing, and the bundled value overwrites the saved one.
		if (PNS_timer == 0) {
			LoadPNSTIMEOffline ();
		}
	}

	// STORE OFFLINE LOADING 
	void Store_LoadData_Offline()
	{
		print ("Store Offline mode");
		// The bundled "dynamic_shop" file must list at least five "Shop" entries, each with
		// NoOfPowerShots.
		TextAsset txt = (TextAsset)Resources.Load ("dynamic_shop", typeof(TextAsset));
		jsonstring_store = txt.text;
		dynamic_values_store = SimpleJSON.JSON.Parse (jsonstring_store);
		for (int j = 0; j < _values.Length; j++) {
			_values [j] = dynamic_values_store ["Shop"] [j] ["NoOfPowerShots"].AsInt;
		}
		// All five values are saved together under one key.
		PlayerPrefsX.SetIntArray ("Store_values", _values);
	}

	// STORE ONLINE - LOAD DATA FROM SERVER 
	IEnumerator Store_LoadData_Online()
	{
		// If the root config fails, the bundled shop values are loaded and the coroutine stops.
		WWW rootwww1 = new WWW (GameConstants.INTERS_FREQUENCY_LINK);
		yield return rootwww1;
		if (rootwww1.error == null) {
			rootjsonstring1_Store = rootwww1.data;
		} else {
			Store_LoadData_Offline ();
			yield break;
		}
		root_values1_store = SimpleJSON.JSON.Parse (rootjsonstring1_Store);
		// The shop URL is listed under "dynamic_shop".
		string url = (string)root_values1_store ["result"] ["extras"] ["dynamic_shop"];
		WWW www = new WWW (url);
		yield return www;
		if (www.error == null) {
			jsonstring_store = www.data;
		} else {
			TextAsset txt = (TextAsset)Resources.Load ("dynamic_shop", typeof(TextAsset));
			jsonstring_store = txt.text;
		}
		// This loader has no zero check, unlike the score loaders, so a downloaded file with
		// missing entries stores zeros.
		dynamic_values_store = SimpleJSON.JSON.Parse (jsonstring_store);
		for (int j = 0; j < _values.Length; j++) {
			_values [j] = dynamic_values_store ["Shop"] [j] ["NoOfPowerShots"].AsInt;
		}
		PlayerPrefsX.SetIntArray ("Store_values", _values);
	}

	// KNOCKOUT OFFLINE DATAS 
	void knockout_description_offline()
	{
		// The bundled file must hold "knockout_description_tag" with at least seven entries, each
		// with a "Description".
		TextAsset txt = (TextAsset)Resources.Load ("knockout_description", typeof(TextAsset));
		jsonstring_knockout_description = txt.text;
		dynamic_values_knockout_description = SimpleJSON.JSON.Parse (jsonstring_knockout_description);
		for (int j = 0; j < _knockout_description_string.Length; j++) {
			_knockout_description_string [j] = (string)dynamic_values_knockout_description ["knockout_description_tag"] [j] ["Description"];
		}
		// All seven strings are saved together under one key.
		PlayerPrefsX.SetStringArray ("KnockoutDescription", _knockout_description_string);
	}
	//KNOCKOUT ONLINE DATAS
	IEnumerator knockout_description_online()
	{
		// If the root config fails, the bundled descriptions are loaded and the coroutine stops.
		WWW rootwww1 = new WWW (GameConstants.INTERS_FREQUENCY_LINK);
		yield return rootwww1;
		if (rootwww1.error == null) {
			rootjsonstring1_knockout_description = rootwww1.data;
		} else {
			knockout_description_offline ();
			yield break;
		}
		root_values1_knockout_description = SimpleJSON.JSON.Parse (rootjsonstring1_knockout_description);
		// The descriptions URL is listed under "knockout_description".
		string url = (string)root_values1_knockout_description ["result"] ["extras"] ["knockout_description"];
		WWW www = new WWW (url);
		yield return www;
		if (www.error == null) {
			jsonstring_knockout_description = www.data;
		} else {
			TextAsset txt = (TextAsset)Resources.Load ("knockout_description", typeof(TextAsset));
			jsonstring_knockout_description = txt.text;
		}
		dynamic_values_knockout_description = SimpleJSON.JSON.Parse (jsonstring_knockout_description);
		for (int j = 0; j < _knockout_description_string.Length; j++) {
			_knockout_description_string [j] = (string)dynamic_values_knockout_description ["knockout_description_tag"] [j] ["Description"];
		}
		PlayerPrefsX.SetStringArray ("KnockoutDescription", _knockout_description_string);
	}

	// PLAYER NAMES OFFLINE
	void PlayerNames_Offline()
	{
		TextAsset txt = (TextAsset)Resources.Load ("player_names", typeof(TextAsset));
		jsonstring_PlayerNames = txt.text;
		dynamic_values_PlayerNames = SimpleJSON.JSON.Parse (jsonstring_PlayerNames);
		// Parsing and saving are shared with PlayerNames_Online through SavePlayerNames, which
		// reads dynamic_values_PlayerNames.
		SavePlayerNames ();
	}
	// PLAYER NAMES ONLINE
	IEnumerator PlayerNames_Online()
	{
		// If the root config fails, the bundled names are loaded and the coroutine stops.
		WWW rootwww1 = new WWW (GameConstants.INTERS_FREQUENCY_LINK);
		yield return rootwww1;
		if (rootwww1.error == null) {
			rootjsonstring1_PlayerNames = rootwww1.data;
		} else {
			PlayerNames_Offline ();
			yield break;
		}
		root_values1_PlayerNames = SimpleJSON.JSON.Parse (rootjsonstring1_PlayerNames);
		// The player-names URL is listed under "player_names".
		string url = (string)root_values1_PlayerNames ["result"] ["extras"] ["player_names"];
		WWW www = new WWW (url);
		yield return www;
		if (www.error == null) {
			jsonstring_PlayerNames = www.data;
		} else {
			TextAsset txt = (TextAsset)Resources.Load ("player_names", typeof(TextAsset));
			jsonstring_PlayerNames = txt.text;
		}
		dynamic_values_PlayerNames = SimpleJSON.JSON.Parse (jsonstring_PlayerNames);
		// SavePlayerNames must run after this parse, because it reads the node just assigned.
		SavePlayerNames ();
	}
	// Each team's 14 names, types, batting styles and skill indices are saved under "<team>_*"
	// and again as the "<team>_*Temp" copies a match reads.
	void SavePlayerNames()
	{
		// The outer loop covers all 22 teams, and the inner loop covers the 14 squad slots of each
		// team.
		for (int i = 0; i < teams.Length; i++) {
			for (int j = 0; j < 14; j++) {
				// Each team key needs arrays "Players", "PlayerType", "BattingStyle" and
				// "SkillIndex" with at least 14 items; for teams[0] this reads
				// dynamic_values_PlayerNames["India"]["Players"][j].
				players [j] = (string)dynamic_values_PlayerNames [teams [i]] ["Players"] [j];
				playertype [j] = (string)dynamic_values_PlayerNames [teams [i]] ["PlayerType"] [j];
				battingstyle [j] = (string)dynamic_values_PlayerNames [teams [i]] ["BattingStyle"] [j];
				skillindex [j] = dynamic_values_PlayerNames [teams [i]] ["SkillIndex"] [j].AsInt;
			}
			PlayerPrefsX.SetStringArray (teams [i] + "_Players", players);
			PlayerPrefsX.SetStringArray (teams [i] + "_PlayerType", playertype);
			PlayerPrefsX.SetStringArray (teams [i] + "_BattingStyle", battingstyle);
			PlayerPrefsX.SetIntArray (teams [i] + "_SkillIndex", skillindex);
			// Writing the Temp keys replaces whatever they held before, so every reload resets
			// them to the freshly loaded lists.
			PlayerPrefsX.SetStringArray (teams [i] + "_PlayersTemp", players);
			PlayerPrefsX.SetStringArray (teams [i] + "_PlayerTypeTemp", playertype);
			PlayerPrefsX.SetStringArray (teams [i] + "_BattingStyleTemp", battingstyle);
			PlayerPrefsX.SetIntArray (teams [i] + "_SkillIndexTemp", skillindex);
		}
	}
}
