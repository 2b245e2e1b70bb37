/*
 * Team picker: each public handler hides every panel in Selected_team_green_panel, moves the
 * single shared green circle to that team's slot and then shows one panel by fixed index. The
 * circle positions form a grid. Columns sit at x = -125, 75 and 275, each 200 apart. Rows sit at y
 * = -2.5, -57, -113, -167 and -222, roughly 55 apart. The last row holds two slots at -25 and 175,
 * shifted 100 so they sit between the columns. Every handler follows the same hide-all, move,
 * show-one order.
 */
using UnityEngine;

public class TeamSelection : MonoBehaviour {

	/// <summary>
	/// Marker moved to the chosen team's slot; only its local position changes, so coordinates are
	/// relative to its parent.
	/// </summary>
	public GameObject Selected_team_green_circle;

	/// <summary>
	/// One panel per team, addressed by the fixed indices 0 to 13 used below, so the array needs at
	/// least 14 entries or the higher handlers throw IndexOutOfRangeException.
	/// </summary>
	public GameObject[] Selected_team_green_panel;


//===============================================================


	public void IndiaSelected(){
		// Hiding every panel first means only the panel activated at the end stays visible,
		// whichever team was shown before.
		for(int i = 0; i < Selected_team_green_panel.Length; i++){
			Selected_team_green_panel [i].SetActive (false);
		}
		Selected_team_green_circle.transform.localPosition = new Vector3 (-125f, -2.5f, 0f);
		// Index 0 pairs with the top-left slot. Indices then run left to right, row by row, as in
		// the position table.
		Selected_team_green_panel [0].SetActive (true);
	}

	public void AustraliaSelected(){
		for(int i = 0; i < Selected_team_green_panel.Length; i++){
			Selected_team_green_panel [i].SetActive (false);
		}
		Selected_team_green_circle.transform.localPosition = new Vector3 (75f, -2.5f, 0f);
		Selected_team_green_panel [1].SetActive (true);
	}

	public void NewZealandSelected(){
		for(int i = 0; i < Selected_team_green_panel.Length; i++){
			Selected_team_green_panel [i].SetActive (false);
		}
		Selected_team_green_circle.transform.localPosition = new Vector3 (275f, -2.5f, 0f);
		Selected_team_green_panel [2].SetActive (true);
	}

	public void PakisanSelected(){
		for(int i = 0; i < Selected_team_green_panel.Length; i++){
			Selected_team_green_panel [i].SetActive (false);
		}
		Selected_team_green_circle.transform.localPosition = new Vector3 (-125, -57f, 0f);
		Selected_team_green_panel [3].SetActive (true);
	}

	public void SrilankaSelected(){
		for(int i = 0; i < Selected_team_green_panel.Length; i++){
			Selected_team_green_panel [i].SetActive (false);
		}
		Selected_team_green_circle.transform.localPosition = new Vector3 (75f, -57f, 0f);
		Selected_team_green_panel [4].SetActive (true);
	}

	public void SouthAfricaSelected(){
		for(int i = 0; i < Selected_team_green_panel.Length; i++){
			Selected_team_green_panel [i].SetActive (false);
		}
		Selected_team_green_circle.transform.localPosition = new Vector3 (275f, -57f, 0f);
		Selected_team_green_panel [5].SetActive (true);
	}

	public void EnglandSelected(){
		for(int i = 0; i < Selected_team_green_panel.Length; i++){
			Selected_team_green_panel [i].SetActive (false);
		}
		Selected_team_green_circle.transform.localPosition = new Vector3 (-125f, -113f, 0f);
		Selected_team_green_panel [6].SetActive (true);
	}

	public void ZimbabweSelected(){
		for(int i = 0; i < Selected_team_green_panel.Length; i++){
			Selected_team_green_panel [i].SetActive (false);
		}
		Selected_team_green_circle.transform.localPosition = new Vector3 (75f, -113f, 0f);
		Selected_team_green_panel [7].SetActive (true);
	}

	public void WestIndiesSelected(){
		for(int i = 0; i < Selected_team_green_panel.Length; i++){
			Selected_team_green_panel [i].SetActive (false);
		}
		Selected_team_green_circle.transform.localPosition = new Vector3 (275f, -113, 0f);
		Selected_team_green_panel [8].SetActive (true);
	}

	public void IrelandSelected(){
		for(int i = 0; i < Selected_team_green_panel.Length; i++){
			Selected_team_green_panel [i].SetActive (false);
		}
		Selected_team_green_circle.transform.localPosition = new Vector3 (-125f, -167f, 0f);
		Selected_team_green_panel [9].SetActive (true);
	}

	public void UAEselected(){
		for(int i = 0; i < Selected_team_green_panel.Length; i++){
			Selected_team_green_panel [i].SetActive (false);
		}
		Selected_team_green_circle.transform.localPosition = new Vector3 (75f, -167f, 0f);
		Selected_team_green_panel [10].SetActive (true);
	}

	public void BangladeshSelected(){
		for(int i = 0; i < Selected_team_green_panel.Length; i++){
			Selected_team_green_panel [i].SetActive (false);
		}
		Selected_team_green_circle.transform.localPosition = new Vector3 (275f, -167f, 0f);
		Selected_team_green_panel [11].SetActive (true);
	}

	public void ScotlandSelected(){
		for(int i = 0; i < Selected_team_green_panel.Length; i++){
			Selected_team_green_panel [i].SetActive (false);
		}
		// The fifth row has only two slots, placed halfway between the three columns above (-25
		// lies between -125 and 75).
		Selected_team_green_circle.transform.localPosition = new Vector3 (-25f, -222f, 0f);
		Selected_team_green_panel [12].SetActive (true);
	}

	public void AfghanistanSelected(){
		for(int i = 0; i < Selected_team_green_panel.Length; i++){
			Selected_team_green_panel [i].SetActive (false);
		}
		Selected_team_green_circle.transform.localPosition = new Vector3 (175, -222f, 0f);
		Selected_team_green_panel [13].SetActive (true);
	}

}
