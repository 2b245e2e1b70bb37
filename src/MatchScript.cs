using UnityEngine;

// In-match scene state: the power-shot flags and markers, the super-over "hit here" markers, and
// which batsman and bowler are shown.
public class MatchScript : MonoBehaviour {

	public static MatchScript _inst;
	public static bool isPowerShot;
	public bool ispowerShotActive;

	public GameObject sptPowerShotActive, sptPowerShotActive2;
	public GameObject Left_hit_here_object, Right_hit_here_object, Center_hit_here_object;
	public GameObject rightHandedBatsman, leftHandedBatsman;

	static string[] bowlerTypes = { "Swing", "Fast", "Medium", "Off Spinner", "Leg Spinner" };

	void Awake () {
		if (_inst == null) {
			_inst = this;
		}
	}

	// In a match the bowler is drawn each time MatchManager sets up the striker; the super-over
	// keeps its chosen type (BowlerScript.ShowCorrectBowler).
	public void SelectCorrectBowler () {
		GameConstants.CurrentBowler = bowlerTypes [Random.Range (0, bowlerTypes.Length)];
		MatchManager.RightArmBowler = Random.Range (0, 2) == 0;
	}

	public void SelectBatsmanSide () {
		rightHandedBatsman.SetActive (MatchManager.RightHanded);
		leftHandedBatsman.SetActive (!MatchManager.RightHanded);
	}
}
