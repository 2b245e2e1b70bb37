using UnityEngine;
using UnityEngine.UI;

public class Tournament1Script : MonoBehaviour {

	public static Tournament1Script _inst;
	public GameObject Select_opponents_down;
	public Text[] selected_text;
	public Image[] selected_circle;
	public Image[] selected_patch;

	void Awake() {
		if (_inst == null)
			_inst = this;
	}

	// A team button (country id); the Tri-Series then goes on with a random opponent.
	public void teamSelected(int id) {
		TournamentScript.selectTeam(id, selected_text, selected_circle, selected_patch, MenuVisibilityScript._inst.RandomOpponentButton);
	}

	public void continueClicked() {
		GameConstants.currentTournament = "Tournament1";
		MenuVisibilityScript._inst.tournamentscript.startTournament();
	}
}
