/*
 * A challenge-result flag that New_Challenge_manager sets and ChallengesDoneUnlocker.unLock reads.
 */
using UnityEngine;

public class ChallengeManagerScript : MonoBehaviour {

	public static bool isChallengeWon;
}
