/*
 * Runs when the post-match screen is enabled: it raises an interstitial ad event for the current
 * mode, and after a knockout loss it resets knockout progress. While the screen is active, Update
 * shows a replacement Next button after a lost semi-final. set_ONOFF_NEXT restores the normal
 * button and clears that loss state.
 */
using UnityEngine;

public class ToShowAds : MonoBehaviour {
    public GameObject original_next, duplicate_next;

    public static ToShowAds _inst;

    public GameObject itself;

    void Awake(){
        if (_inst == null) {
            _inst = this;
        }
    }
    void OnEnable(){
		if (GameConstants.isChallengeMode) {
            print("normal called ");
			AdMaker.InterstitialEventOccured ();
		}
		if (!GameConstants.isChallengeMode && !GameConstants.isNetPractice) {
             print("tour called ");
			AdMaker.InterstitialEventOccured ();
		}
		if (GameConstants.isNetPractice) {
             print("superover called ");
			AdMaker.InterstitialEventOccured (); 
		}
        // After a knockout loss, zeroes the seven knock_1 to knock_7 keys and then re-runs
        // Knockout_setup._inst.Start().
        if (MatchManager.premier_knockedOUT)
        {
            print("KNOCKED OUT");
			PlayerPrefs.SetInt ("knock_1", 0);
			PlayerPrefs.SetInt ("knock_2", 0);
			PlayerPrefs.SetInt ("knock_3", 0);
			PlayerPrefs.SetInt ("knock_4", 0);
			PlayerPrefs.SetInt ("knock_5", 0);
			PlayerPrefs.SetInt ("knock_6", 0);
			PlayerPrefs.SetInt ("knock_7", 0);
			Knockout_setup._inst.Start ();
			// The flag is cleared after the reset, so the reset does not repeat the next time the
			// screen is enabled.
			MatchManager.premier_knockedOUT = false;
		}
    }
	
	// Update is called once per frame
	void Update () {
		if (itself.activeInHierarchy) {
			if (MatchManager.Power_cup_semi_lost) {
				original_next.SetActive (false);
				duplicate_next.SetActive (true);
			} else {
				original_next.SetActive (true);
				duplicate_next.SetActive (false);
			}
		}
	}
	public void set_ONOFF_NEXT(){
		duplicate_next.SetActive (false);
		original_next.SetActive (true);
		// Also clears "Tournament in Progress", so the next Update keeps the original button.
		if(MatchManager.Power_cup_semi_lost){
			MatchManager.Power_cup_semi_lost = false;
			PlayerPrefs.SetString("Tournament in Progress","None");
		}
		MatchManager.premier_lose_text_show=false;
	}
}
