using UnityEngine;

// Challenges are won in order, so one count in PlayerPrefs holds the progress: challenge n
// (1..50, ten a level) is open while n <= won + 1.
public class ChallengesDoneUnlocker : MonoBehaviour {

	public static int won {
		get { return PlayerPrefs.GetInt("ChallengesWon"); }
	}

	public void unLock() {
		if (ChallengeManagerScript.isChallengeWon)
			markWon();
	}

	// The challenge just played (TransitionEffect's numbers) is won: the next one unlocks.
	public static void markWon() {
		int n = (TransitionEffect.current_level_numb - 1) * 10 + TransitionEffect.current_challenge_numb;
		if (n > won)
			PlayerPrefs.SetInt("ChallengesWon", n);
		if (won >= 50)
			GameConstants.isChallengesCompleted = true;
		PlayerPrefs.Save();
	}
}
