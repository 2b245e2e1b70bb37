using UnityEngine;

// A plain class: MatchManager creates one with new, and all it holds is static.
public class ScoreGeneratorScript {

	public static int opponentScore;

	// The target lies between the tournament's stored lower and upper limits, both included.
	public static void newTarget(int tournament) {
		opponentScore = Random.Range(PlayerPrefsX.GetIntArray("Tournament_lowerlimit")[tournament - 1], PlayerPrefsX.GetIntArray("Tournament_upperlimit")[tournament - 1] + 1);
		GameConstants.storedOpponentScore = opponentScore;
	}

	// The bookie fixes part of the opponent's innings: the target drops by a fifth.
	public static void activeCheats() {
		opponentScore -= opponentScore / 5;
		GameConstants.storedOpponentScore = opponentScore;
	}
}
