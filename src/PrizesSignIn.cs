using UnityEngine;

public class PrizesSignIn : MonoBehaviour {

	public GameObject prizesPopup;

	// Called by IntroScript once the remote settings have set (or left) GameConstants.prizesActive.
	public void ActivatePrizes () {
		prizesPopup.SetActive (GameConstants.prizesActive);
	}
}
