using UnityEngine;

public class BatsmanSkills : MonoBehaviour {

	// MatchManager plays the umpire's signals through "UmpireAction" (5 is the wide signal).
	public Animator Umpire;
}
