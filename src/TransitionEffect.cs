using UnityEngine;

public class TransitionEffect : MonoBehaviour {

	public static TransitionEffect _inst;
	// The challenge being played: level 1..5, challenge 1..10.
	public static int current_level_numb, current_challenge_numb;
	public GameObject Previous_btn_obj, Challenge_screen;
	// The fifty challenges' lock overlays, level 1 challenge 1 first.
	public GameObject[] locked;

	void Awake() {
		if (_inst == null)
			_inst = this;
	}

	public void _Start() {
		Challenge_screen.SetActive(true);
		for (int i = 0; i < locked.Length; i++)
			locked[i].SetActive(i > ChallengesDoneUnlocker.won);
	}

	public void Close_description_screen() {
		Challenge_screen.SetActive(false);
	}

	// A challenge button, n = 1..50 (ten a level): plays it if it is unlocked.
	public void Play_challenge(int n) {
		if (n > 50 || n > ChallengesDoneUnlocker.won + 1)
			return;
		current_level_numb = (n - 1) / 10 + 1;
		current_challenge_numb = (n - 1) % 10 + 1;
		Load_challenge();
	}

	// A challenge is a full match (MatchManager.Start's !isNetPractice branch) in challenge mode.
	public static void Load_challenge() {
		GameConstants.isChallengeMode = true;
		GameConstants.isNetPractice = false;
		Application.LoadLevel("InGameScene");
	}
}
