using UnityEngine;

public class Challenge_pausescreen : MonoBehaviour {

	public static bool back_from_challenge;

	// The challenge pause screen's back button: the menu opens the challenge screen again.
	public void Back_to_challenges() {
		back_from_challenge = true;
		Application.LoadLevel("MenuScene");
	}
}
