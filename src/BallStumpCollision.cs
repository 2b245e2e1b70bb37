using UnityEngine;

// The ball hitting the stumps is the engine's part; only the wide flag MatchManager clears is kept.
public class BallStumpCollision : MonoBehaviour {

	public static bool isWideGiven;
}
