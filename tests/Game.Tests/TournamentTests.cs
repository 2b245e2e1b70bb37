/*
 * Plays tournaments through the menus: unlocking, starting each of the four, winning rounds up to
 * the final, losing, resuming after a restart, and buying a lower target. Menu, Start and Match
 * are shared steps. Menu gets past the title, Start picks a tournament with team 3, and Match
 * plays one match from the pre-match screen using sixes or wickets. Tests chain these steps on one
 * Play and check GameConstants, ScoreGeneratorScript and the saved Tournament prefs. In those
 * prefs, 2 marks a won tournament, 1 an open one and -1 a locked one.
 */
using UnityEngine;
using Xunit;

public class TournamentTests
{
	// From the title screen to mode selection, the day's reward screen closed if it shows.
	internal static Play Menu (Play game)
	{
		game.Do ("click IntroScript.StartGame\nwait 1");
		// The reward screen does not show on every launch, so Escape is sent only when it is
		// present.
		if (game.Show ().Contains ("Daily_reward_screen")) game.Do ("key Escape");
		return game;
	}

	// Tournament n chosen from the list with team 3 (South Africa), up to its pre-match screen.
	internal static Play Start (Play game, int n = 1)
	{
		game.Do ("click MenuVisibilityScript.modeSelectionVisibility Tournament\nclick MenuScreenScript.checkIfNewOrContinueGame " + n);
		// Tournament 1 picks its opponent with a random-opponent button. Tournaments 2 and 3 use
		// TournamentnScript and tournament 4 uses Tournament4Script1, each followed by
		// startTournament.
		game.Do (n == 1 ? "click Tournament1Script.teamSelected 3\nclick MenuVisibilityScript.RandomOpponent"
			: "click Tournament" + n + (n == 4 ? "Script1" : "Script") + ".teamSelected 3\nclick TournamentScript.startTournament");
		return game;
	}

	// Play from the pre-match screen (past the tutorial when it shows), then sixes or wickets until the match ends.
	internal static void Match (Play game, bool win = true)
	{
		game.Do ("click MenuVisibilityScript.LoadMatchScreen\nwait 1");
		// The tutorial is closed only when its scene shows.
		if (game.Show ().StartsWith ("scene: Tutorial")) game.Do ("click TutorialScript.CloseTutorial\nwait 1");
		// The loop stops once the scene is no longer the match, or after 30 balls. A win scores a
		// six on every ball, and a loss takes a wicket on every ball.
		for (int ball = 0; ball < 30 && game.Show ().StartsWith ("scene: InGameScene"); ball++)
			game.Do (win ? "click MatchManager.SetScore 6\nclick MatchManager.updateOvers\nwait 2" : "click MatchManager.Out\nwait 3");
	}

	[Fact]
	public void Tournament1IsPlayedFromChoosingItToItsFinalWinAndUnlocksTournament2 ()
	{
		Play game = Menu (new Play ());
		game.Do ("click MenuVisibilityScript.modeSelectionVisibility Tournament\nclick MenuScreenScript.checkIfNewOrContinueGame 1\nclick Tournament1Script.teamSelected 3");
		Assert.Contains ("RandomOpponentButton", game.Show ());
		game.Do ("click MenuVisibilityScript.RandomOpponent");
		string screen = game.Show ();
		Assert.Contains ("tournament1MatchUpButton", screen);
		Assert.Contains ("matchPlayBtn", screen);
		Assert.Equal ("Tournament1", PlayerPrefs.GetString ("Tournament in Progress"));
		Assert.NotEqual ("South Africa", GameConstants.currentOpponent);
		Assert.Equal (GameConstants.currentOpponent, TournamentScript.teams [GameConstants.OppCountryID]);
		// Tournament 1's target lies between 60 and 80.
		Assert.InRange (ScoreGeneratorScript.opponentScore, 60, 80);
		game.Do ("click MenuVisibilityScript.LoadMatchScreen\nwait 1");
		Assert.StartsWith ("scene: Tutorial", game.Show ());
		game.Do ("click TutorialScript.CloseTutorial\nwait 1");
		screen = game.Show ();
		Assert.Contains ("playerTeamText: \"SA\"", screen);
		Assert.Contains ("opponentScoreText: \"" + ScoreGeneratorScript.opponentScore + "\"", screen);
		// Five wins are played: matches 1 to 4 are round 1, and match 5 is the final in round 2.
		for (int match = 1; match <= 5; match++) {
			if (match > 1) {
				game.Do ("click EndScreenScript.continueGame\nclick MenuVisibilityScript.LoadMatchScreen\nwait 1");
				Assert.StartsWith ("scene: InGameScene", game.Show ());
			}
			Assert.Equal (match == 5, GameConstants.isFinal);
			Assert.Equal (match == 5 ? 2 : 1, GameConstants.currentRound);
			Match (game);
		}
		screen = game.Show ();
		Assert.Contains ("finalWinSreenObject\n    tournament1Title\n    cup1", screen);
		// Winning marks tournament 1 as won (2) and opens tournament 2 (1).
		Assert.Equal (2, PlayerPrefs.GetInt ("Tournament1 Unlocked"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Tournament2 Unlocked"));
		Assert.Equal (1, CareerScript.profileTrophiesWon);
		game.Do ("click EndScreenScript.continueGame\nclick MenuVisibilityScript.modeSelectionVisibility Career");
		Assert.Contains ("trophiesText: \"1\"", game.Show ());
		game.Do ("click MenuVisibilityScript.modeSelectionVisibility Tournament");
		screen = game.Show ();
		Assert.Equal ("None", PlayerPrefs.GetString ("Tournament in Progress"));
		Assert.DoesNotContain ("tournament2_Locked", screen);
		Assert.Contains ("tournament3_Locked", screen);
		game.NoErrors ();
	}

	[Fact]
	public void LockedTournamentsShowHowToUnlockThemAndTournament1IsOpen ()
	{
		Play game = Menu (new Play ());
		game.Do ("click MenuVisibilityScript.modeSelectionVisibility Tournament");
		TournamentUnlockScript unlock = MenuVisibilityScript._inst.tournamentGameObjectsBtn.GetComponent<TournamentUnlockScript> ();
		// All three locked buttons are non-interactable, and showPopUp n shows which win unlocks
		// tournament n.
		Assert.False (unlock.tournament2_Btn.interactable || unlock.tournament3_Btn.interactable || unlock.tournament4_Btn.interactable);
		string[] texts = { "Tri Series Cup", "Champions Cup", "Power Cup" };
		for (int n = 2; n <= 4; n++) {
			Assert.Contains ("tournament" + n + "_Locked", game.Show ());
			game.Do ("click TournamentUnlockScript.showPopUp " + n);
			Assert.Contains ("displayText: \"Unlock by Winning " + texts [n - 2] + "\"", game.Show ());
		}
		game.Do ("click MenuVisibilityScript.turnOffBack\nclick MenuScreenScript.checkIfNewOrContinueGame 1");
		Assert.Contains ("tournament1Btn", game.Show ());
	}

	[Theory]
	[InlineData (2)]
	[InlineData (3)]
	[InlineData (4)]
	public void AnUnlockedTournamentStartsFromItsTeamSelectionContinue (int n)
	{
		Play game = Menu (new Play ());
		// Setting the unlock pref directly opens tournament n without winning the tournament
		// before it.
		PlayerPrefs.SetInt ("Tournament" + n + " Unlocked", 1);
		game.Do ("click MenuVisibilityScript.modeSelectionVisibility Tournament\nclick MenuScreenScript.checkIfNewOrContinueGame " + n);
		string screen = game.Show ();
		Assert.Contains ("tournament" + n + "Btn", screen);
		Assert.DoesNotContain ("RandomOpponentButton", screen);
		Start (game, n);
		Assert.Contains ("tournament" + n + "MatchUpButton", game.Show ());
		Assert.Equal ("Tournament" + n, PlayerPrefs.GetString ("Tournament in Progress"));
		// The target lies within the n-th entries of the lower and upper limit arrays.
		Assert.InRange (ScoreGeneratorScript.opponentScore, PlayerPrefsX.GetIntArray ("Tournament_lowerlimit") [n - 1], PlayerPrefsX.GetIntArray ("Tournament_upperlimit") [n - 1]);
		game.Do ("click MenuVisibilityScript.LoadMatchScreen\nwait 1\nclick TutorialScript.CloseTutorial\nwait 1");
		Assert.Contains ("playerTeamText: \"SA\"", game.Show ());
		game.NoErrors ();
	}

	// Rounds as TournamentScript keeps them: each match's round, the last one the final, the one before it the semi stage.
	[Theory]
	[InlineData (2, "11111112223")]
	[InlineData (3, "11111112222234")]
	public void EachWinMovesToTheNextMatchOrRoundUpToTheFinal (int n, string rounds)
	{
		Play game = Menu (new Play ());
		PlayerPrefs.SetInt ("Tournament" + n + " Unlocked", 1);
		Start (game, n);
		string played = "";
		// Example for n = 2: "11111112223" is 11 matches. The final's round is 3, so
		// isSemiQualified holds wherever the round is at least 2, which covers the last four
		// matches.
		for (int match = 0; match < rounds.Length; match++) {
			if (match > 0) game.Do ("click EndScreenScript.continueGame");
			// Each round number is appended as text, so the whole sequence can be compared with
			// the expected string.
			played += GameConstants.currentRound;
			Assert.Equal (match == rounds.Length - 1, GameConstants.isFinal);
			Assert.Equal (rounds [match] >= rounds [rounds.Length - 1] - 1, GameConstants.isSemiQualified);
			Match (game);
		}
		Assert.Equal (rounds, played);
		Assert.Contains ("cup" + n, game.Show ());
		Assert.Equal (2, PlayerPrefs.GetInt ("Tournament" + n + " Unlocked"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Tournament" + (n + 1) + " Unlocked"));
	}

	[Fact]
	public void ALostMatchKnocksOutAndTheTournamentStartsAfresh ()
	{
		Play game = Start (Menu (new Play ()));
		Match (game, win: false);
		Assert.Contains ("loseScreenObject", game.Show ());
		game.Do ("click EndScreenScript.continueGame");
		string screen = game.Show ();
		Assert.Contains ("tournament1MatchUpButton", screen);
		Assert.DoesNotContain ("matchPlayBtn", screen);
		Assert.True (GameConstants.isKnockedOut);
		// Being knocked out clears the tournament in progress.
		Assert.Equal ("None", PlayerPrefs.GetString ("Tournament in Progress"));
		game.Do ("click MenuVisibilityScript.backButtonFunction\nclick MenuScreenScript.checkIfNewOrContinueGame 1\nwait 1");
		Assert.Contains ("tournament1Btn", game.Show ());
		game.Do ("click Tournament1Script.teamSelected 0\nclick MenuVisibilityScript.RandomOpponent");
		Assert.Contains ("matchPlayBtn", game.Show ());
		// Picking a team afresh resets the knockout flag and the match count.
		Assert.False (GameConstants.isKnockedOut);
		Assert.Equal (0, GameConstants.matchesPlayed);
		game.NoErrors ();
	}

	[Fact]
	public void ATournamentInProgressIsOfferedAfterARestartToContinueOrDiscard ()
	{
		Play game = Start (Menu (new Play ()));
		Match (game);
		game.Do ("click EndScreenScript.continueGame");
		string opponent = GameConstants.currentOpponent;
		int target = ScoreGeneratorScript.opponentScore;
		// Restart relaunches over the saved prefs, which hold one won match, the opponent and the
		// target.
		game.Restart ();
		Menu (game).Do ("click MenuVisibilityScript.modeSelectionVisibility Tournament\nclick MenuScreenScript.checkIfNewOrContinueGame 1");
		Assert.Contains ("progressText: \"Tri-Series Tournament in progress. \\nWould you like to discard it?\"", game.Show ());
		game.Do ("click MenuScreenScript.continueClicked");
		Assert.Contains ("tournament1MatchUpButton", game.Show ());
		// Continuing restores the saved tournament state unchanged.
		Assert.Equal (1, GameConstants.matchesPlayed);
		Assert.Equal (opponent, GameConstants.currentOpponent);
		Assert.Equal (target, ScoreGeneratorScript.opponentScore);
		// newGameClicked discards the saved tournament and returns to the tournament list.
		game.Do ("click MenuVisibilityScript.backButtonFunction\nclick MenuScreenScript.checkIfNewOrContinueGame 1\nclick MenuScreenScript.newGameClicked\nwait 1");
		Assert.Contains ("tournamentGameObjectsBtn", game.Show ());
		Assert.Equal ("None", PlayerPrefs.GetString ("Tournament in Progress"));
		game.Do ("click MenuScreenScript.checkIfNewOrContinueGame 1");
		Assert.Contains ("tournament1Btn", game.Show ());
		game.NoErrors ();
	}

	[Fact]
	public void TheBookieTakes1000CoinsOnceAndLowersTheTarget ()
	{
		Play game = Start (Menu (new Play ()));
		int target = ScoreGeneratorScript.opponentScore;
		game.Do ("click MenuVisibilityScript.showBookieScreen\nclick MenuScreenScript.activateBookie");
		Assert.Contains ("bookieScreenObject", game.Show ());
		Assert.Equal (target, ScoreGeneratorScript.opponentScore);
		// With no coins, the bookie screen opens but the target stays the same.
		Assert.Equal (0, StoreHelper.totalUserCoins);
		StoreHelper.totalUserCoins = 1500;
		game.Do ("click MenuScreenScript.activateBookie\nclick MenuScreenScript.activateBookie");
		// Only one of the two clicks charges, so 1500 - 1000 = 500 coins remain.
		Assert.Equal (500, StoreHelper.totalUserCoins);
		// The target drops by a fifth using integer division; for example, a target of 72 becomes
		// 72 - 14 = 58.
		Assert.Equal (target - target / 5, ScoreGeneratorScript.opponentScore);
		game.Do ("click MenuVisibilityScript.LoadMatchScreen\nwait 1\nclick TutorialScript.CloseTutorial\nwait 1");
		Assert.Contains ("opponentScoreText: \"" + (target - target / 5) + "\"", game.Show ());
	}
}
