using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class Knockout_setup : MonoBehaviour {

	public static Knockout_setup _inst;
	// One entry per knockout match, match 1 first.
	public GameObject[] locked, won, play;
	public Text[] description;

	void Awake() {
		if (_inst == null)
			_inst = this;
	}

	// Match i (0..6) is marked won under "knock_" + (i + 1).
	static bool isWon(int match) {
		return PlayerPrefs.GetInt("knock_" + (match + 1)) == 1;
	}

	static int nextMatch() {
		int i = 0;
		while (i < 6 && isWon(i))
			i++;
		return i;
	}

	public void Start() {
		int next = nextMatch();
		for (int i = 0; i < 7; i++) {
			won[i].SetActive(isWon(i));
			play[i].SetActive(i == next && !isWon(i));
			locked[i].SetActive(i > next);
		}
		string[] d = PlayerPrefsX.GetStringArray("KnockoutDescription");
		for (int i = 0; i < d.Length && i < 7; i++)
			description[i].text = d[i];
	}

	public void Close_description_screen() {
		MenuVisibilityScript._inst.premier_knockout_description_screen.transform.DOScale(Vector3.zero, 0.2f);
	}

	// A match's play button: only the next unplayed match can be played.
	public void Play_match(int match) {
		if (match != nextMatch() || isWon(match))
			return;
		Knockout_challenges._Current_PremierMatch = match;
		MenuVisibilityScript._inst.LoadMatchScreen();
	}
}
