using UnityEngine;

public class SettingsScript : MonoBehaviour {

	// Set by the super-over pause screen's "Change"; MenuVisibilityScript.Start then reopens the
	// overs choice.
	public static bool FromtheNetPractice;
}
