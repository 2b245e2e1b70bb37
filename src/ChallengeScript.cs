using UnityEngine;

public class ChallengeScript : MonoBehaviour {

	// The old 1..20 challenge numbering that GameConstants.challengeName reads.
	public static int currentChallenge;
}
