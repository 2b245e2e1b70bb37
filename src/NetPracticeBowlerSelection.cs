using UnityEngine;

// Super Scorer: the bowler type for the super-over (set before InGameScene loads) and the
// super-over pause screen's buttons, which MenuVisibilityScript.Start acts on.
public class NetPracticeBowlerSelection : MonoBehaviour {

	public static NetPracticeBowlerSelection _inst;
	public static string NetPauseBtnPressed = string.Empty;

	void Awake () {
		if (_inst == null) {
			_inst = this;
		}
	}

	public void Swing () { SetBowler ("Swing"); }
	public void FastPaced () { SetBowler ("Fast"); }
	public void MediumPaced () { SetBowler ("Medium"); }
	public void OffSpinner () { SetBowler ("Off Spinner"); }
	public void LegSpinner () { SetBowler ("Leg Spinner"); }

	void SetBowler (string type) {
		GameConstants.bowlerType = type;
		GameConstants.isNetPractice = true;
		GameConstants.isChallengeMode = false;
	}

	// pressed: "Home", "Change" (back to the overs choice for the same team), "Tournament",
	// "Restart" or "Challenge".
	public void PauseButton (string pressed) {
		NetPauseBtnPressed = pressed;
		SettingsScript.FromtheNetPractice = pressed == "Change";
		// Leaving the paused match clears the pause, as ForfeitMatch does; "Restart" keeps the mode.
		GameConstants.isGamePaused = false;
		Application.LoadLevel ("MenuScene");
	}
}
