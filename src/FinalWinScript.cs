/*
 * Shows the title and cup for the tournament just won each time the object is enabled.
 */
using UnityEngine;

public class FinalWinScript : MonoBehaviour {

    public GameObject tournament1Title;
    public GameObject tournament2Title;
    public GameObject tournament3Title;
    public GameObject tournament4Title;

    public GameObject cup1;
    public GameObject cup2;
    public GameObject cup3;
    public GameObject cup4;

    /// <summary>
    /// All eight objects are hidden first so that none stay on from an earlier tournament. The
    /// exact, case-sensitive name match then shows one pair, and an unrecognised name leaves all of
    /// them hidden.
    /// </summary>
    public void OnEnable () {

        tournament1Title.SetActive(false);
        tournament2Title.SetActive(false);
        tournament3Title.SetActive(false);
        tournament4Title.SetActive(false);

        cup1.SetActive(false);
        cup2.SetActive(false);
        cup3.SetActive(false);
        cup4.SetActive(false);

        // Tournament1 shows tournament1Title and cup1; the other three follow the same pattern.
        if (GameConstants.currentTournament == "Tournament1")
        {
            tournament1Title.SetActive(true);
            cup1.SetActive(true);
        }

        if (GameConstants.currentTournament == "Tournament2")
        {
            tournament2Title.SetActive(true);
            cup2.SetActive(true);
        }

        if (GameConstants.currentTournament == "Tournament3")
        {
            tournament3Title.SetActive(true);
            cup3.SetActive(true);
        }

        if (GameConstants.currentTournament == "Tournament4")
        {
            tournament4Title.SetActive(true);
            cup4.SetActive(true);
        }
    }
	
 
}
