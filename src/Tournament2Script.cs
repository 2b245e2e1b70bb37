using UnityEngine;
using UnityEngine.UI;

public class Tournament2Script : MonoBehaviour {

	public static Tournament2Script _inst;
	// The league is played in two qualifier groups; teams with country id 7 and up are in the
	// second (TournamentScript sets it).
	public static bool _Nextqualifier;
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
