using UnityEngine;
using System.Collections;

public class New_Challenge_manager : MonoBehaviour {

	public static bool Challenge_won, Challenge_lost;

	// After each shot of a challenge: reaching its target wins it.
	public void checkChallenge(int score, int over, int wickets, int opponentScore) {
		if (score < opponentScore)
			return;
		Challenge_won = true;
		Challenge_lost = false;
		ChallengeManagerScript.isChallengeWon = true;
		ChallengesDoneUnlocker.markWon();
		Application.LoadLevel("MenuScene");
	}

	// DelayLose starts this with timeScale at 0, so it waits a frame, not scaled seconds. The
	// reason stays in MatchManager.Lose_all_out / lose_over_exhausted for the result screen.
	public IEnumerator Challenge_lose() {
		yield return null;
		Challenge_lost = true;
		Challenge_won = false;
		ChallengeManagerScript.isChallengeWon = false;
		Application.LoadLevel("MenuScene");
	}
}
