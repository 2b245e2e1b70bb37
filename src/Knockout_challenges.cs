using UnityEngine;

public class Knockout_challenges : MonoBehaviour {

	// The Premier Knockout match being played, 0..6.
	public static int _Current_PremierMatch;
}
