/*
 * Team buttons of a team-selection screen pass the country id and this screen's text, circle and
 * patch arrays to TournamentScript.selectTeam, which records the team and shows Continue.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tournament3Script : MonoBehaviour {

	public static Tournament3Script _inst;
	public Text[] selected_text;
	public Image[] selected_circle;
	public Image[] selected_patch;

	void Awake() {
		if (_inst == null)
			_inst = this;
	}

	public void teamSelected(int id) {
		TournamentScript.selectTeam(id, selected_text, selected_circle, selected_patch, MenuVisibilityScript._inst.teamSelectionContinueButton);
	}
}
