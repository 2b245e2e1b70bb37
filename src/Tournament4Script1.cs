/*
 * Team buttons for a screen without circle images: selectTeam gets null for them and colours only
 * the texts and patches.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tournament4Script1 : MonoBehaviour {

	public static Tournament4Script1 _inst;
	public Text[] selected_text;
	public Image[] selected_patch;

	void Awake() {
		if (_inst == null)
			_inst = this;
	}

	public void teamSelected(int id) {
		TournamentScript.selectTeam(id, selected_text, null, selected_patch, MenuVisibilityScript._inst.teamSelectionContinueButton);
	}
}
