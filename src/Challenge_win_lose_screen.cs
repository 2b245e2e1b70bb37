using UnityEngine;
using UnityEngine.UI;

public class Challenge_win_lose_screen : MonoBehaviour {

	public static Challenge_win_lose_screen _inst;
	public Text reason_text;
	bool lost;

	void Awake() {
		if (_inst == null)
			_inst = this;
	}

	// Shows the challenge result on the menu's end screen panels.
	public void _StartUP() {
		MenuVisibilityScript m = MenuVisibilityScript._inst;
		lost = New_Challenge_manager.Challenge_lost;
		// Shown once: a later return to the menu must not show it again.
		New_Challenge_manager.Challenge_won = false;
		New_Challenge_manager.Challenge_lost = false;
		m.endScreenObject.SetActive(true);
		m.bottomBarBtnObjects.SetActive(true);
		m.winScreenObject.SetActive(!lost);
		m.WinChallengeUIScreen.SetActive(!lost);
		m.BottomChallengeWinBtns.SetActive(!lost);
		m.loseScreenObject.SetActive(lost);
		m.LoseChallengeUIScreen.SetActive(lost);
		m.BottomChallengeLoseBtns.SetActive(lost);
		reason_text.text = !lost ? "Challenge won!" : MatchManager.Lose_all_out ? "All out!" : "Overs exhausted!";
	}

	// After a loss MatchManager.Start replays Retry_lvl_numb / Retry_chlng_numb.
	public void Retry() {
		New_Challenge_manager.Challenge_lost = lost;
		TransitionEffect.Load_challenge();
	}

	public void Next() {
		TransitionEffect._inst.Play_challenge((TransitionEffect.current_level_numb - 1) * 10 + TransitionEffect.current_challenge_numb + 1);
	}
}
