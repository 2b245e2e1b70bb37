using UnityEngine;

// On the Tutorial scene, which LoadMatchScreen opens before the first match.
public class TutorialScript : MonoBehaviour {

	// The tutorial's close / skip button: seen once, then on to the match.
	public void CloseTutorial() {
		GameConstants.TutorialSeen = 1;
		Application.LoadLevel("InGameScene");
	}
}
