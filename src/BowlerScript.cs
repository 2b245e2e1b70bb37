using UnityEngine;

public class BowlerScript : MonoBehaviour {

	// Legal balls bowled in the current over: MatchManager.updateOvers keeps it equal to overBall.
	public static int currentBall;
	// The over MatchManager starts from (a knockout or challenge resumes mid-innings).
	public static int currentOver;

	public string bowlerType;
	public GameObject rightArmBowler, leftArmBowler;

	void Start () {
		ShowCorrectBowler ();
	}

	public void ShowCorrectBowler () {
		bowlerType = GameConstants.isNetPractice ? GameConstants.bowlerType : GameConstants.CurrentBowler;
		rightArmBowler.SetActive (MatchManager.RightArmBowler);
		leftArmBowler.SetActive (!MatchManager.RightArmBowler);
	}

	// The number, 1 to 6, of the delivery now being bowled in the over.
	public static int GetBallNumber () {
		return currentBall + 1;
	}
}
