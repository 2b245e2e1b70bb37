using UnityEngine;
using UnityEngine.UI;

public class TournamentScript : MonoBehaviour {

	// Country id order of GameConstants.setOpponentColor (MyCountryID / OppCountryID).
	public static string[] teams = {"India","Australia","New Zealand","South Africa","Pakistan","Sri Lanka","England","West Indies","Bangladesh","Zimbabwe","Ireland","U.A.E","Scotland","Afghanistan"};

	// Matches in each round of Tournament1..4; the last round is the final, and with three or more
	// rounds the one before it is the semi stage. Tri-Series: league of 4, final. Champions Cup:
	// 7, Super 4, final. Power Cup: 7, Super 6, semi, final. Premier Knockout: its seven matches.
	static int[][] rounds = { new int[]{4, 1}, new int[]{7, 3, 1}, new int[]{7, 5, 1, 1}, new int[]{3, 2, 1, 1} };

	static int tournamentNumber() {
		return int.Parse(PlayerPrefs.GetString("Tournament in Progress").Substring(10));
	}

	// A team button of a tournament's team-selection screen: records the team and highlights it.
	public static void selectTeam(int id, Text[] text, Image[] circle, Image[] patch, GameObject next) {
		PlayerPrefs.SetString("PlayerTeam", teams[id]);
		GameConstants.MyCountryID = id;
		Color dark = new Color(0.05f, 0.2f, 0.32f, 1), gold = new Color(1f, 0.76f, 0f, 1f);
		for (int i = 0; i < text.Length; i++) {
			text[i].color = i == id ? dark : Color.white;
			patch[i].color = i == id ? gold : dark;
			if (circle != null)
				circle[i].color = i == id ? gold : dark;
		}
		next.SetActive(true);
	}

	// The team-selection Continue (Tournaments 2-4; Tournament1Script.continueClicked for 1).
	public void startTournament() {
		PlayerPrefs.SetString("Tournament in Progress", GameConstants.currentTournament);
		GameConstants.matchesPlayed = 0;
		GameConstants.currentRound = 1;
		GameConstants.isKnockedOut = false;
		GameConstants.isTournamentOver = false;
		if (GameConstants.currentTournament == "Tournament4") {
			for (int i = 1; i <= 7; i++)
				PlayerPrefs.SetInt("knock_" + i, 0);
		}
		MenuVisibilityScript._inst.teamSelectionContinueButton.SetActive(false);
		newMatch();
	}

	public void loadExistingGame() {
		GameConstants.currentTournament = PlayerPrefs.GetString("Tournament in Progress");
		ScoreGeneratorScript.opponentScore = GameConstants.storedOpponentScore;
		restore();
		showKnockout();
	}

	// Continue on the end screen of a match that was not the final.
	public void nextOpponent() {
		if (GameConstants.isWin) {
			if (++GameConstants.matchesPlayed >= rounds[tournamentNumber() - 1][GameConstants.currentRound - 1]) {
				GameConstants.currentRound++;
				GameConstants.matchesPlayed = 0;
			}
		} else if (PlayerPrefs.GetString("Tournament in Progress") != "Tournament4") {
			// Knocked out: the pre-match screen without Play, and the tournament is over.
			GameConstants.isKnockedOut = true;
			GameConstants.isTournamentOver = true;
			MenuVisibilityScript._inst.preMatchScreenVisiblity();
			PlayerPrefs.SetString("Tournament in Progress", "None");
			return;
		}
		// A lost knockout match starts again from match 1 (MatchManager.Lose reset it).
		newMatch();
	}

	void newMatch() {
		int opp = Random.Range(0, teams.Length - 1);
		if (opp >= GameConstants.MyCountryID)
			opp++;
		PlayerPrefs.SetString("Tournament Opponent", teams[opp]);
		ScoreGeneratorScript.newTarget(tournamentNumber());
		restore();
		MenuVisibilityScript._inst.preMatchScreenVisiblity();
		showKnockout();
	}

	void restore() {
		GameConstants.setOpponentColor(PlayerPrefs.GetString("Tournament Opponent"));
		int[] r = rounds[tournamentNumber() - 1];
		GameConstants.isFinal = GameConstants.currentRound == r.Length;
		GameConstants.isSemiQualified = r.Length > 2 && GameConstants.currentRound >= r.Length - 1;
		Tournament2Script._Nextqualifier = GameConstants.MyCountryID >= 7;
		int match = GameConstants.matchesPlayed;
		for (int i = 0; i < GameConstants.currentRound - 1; i++)
			match += r[i];
		Knockout_challenges._Current_PremierMatch = match;
	}

	// The Premier Knockout's pre-match screen lists its seven matches.
	void showKnockout() {
		if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament4") {
			MenuVisibilityScript._inst.new_screen_premier_knockout.SetActive(true);
			Knockout_setup._inst.Start();
		}
	}
}
