/*
 * Plays the tournament 4 knockout for team 0 and checks each match's win rule, the knock_ keys
 * that record wins, and the match list shown afterwards. Knockout sets up a fresh game and marks
 * earlier matches won by writing knock_1 through knock_won. It then starts the match at zero-based
 * index won, so Knockout(0) plays match 1 and Knockout(3) plays match 4.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class KnockoutTests
{
	// The knockout started for India with the first `won` matches won, and the next one begun.
	static Play Knockout (int won)
	{
		Play game = new Play ();
		// Unlocks tournament 4 so that the menu clicks below can open it.
		PlayerPrefs.SetInt ("Tournament4 Unlocked", 1);
		game.Do ("click IntroScript.StartGame\nwait 12\nclick MenuVisibilityScript.modeSelectionVisibility Tournament\nclick MenuScreenScript.checkIfNewOrContinueGame 4\nclick Tournament4Script1.teamSelected 0\nclick TournamentScript.startTournament");
		// Runs won times; with won 0 no key is written.
		for (int i = 1; i <= won; i++)
			PlayerPrefs.SetInt ("knock_" + i, 1);
		game.Do ("click Knockout_setup.Play_match " + won + "\nwait 1\nclick TutorialScript.CloseTutorial\nwait 1");
		return game;
	}

	[Fact]
	public void Match1IsWonByThreeSixesAndOpensMatch2AlsoAfterARestart ()
	{
		Play game = Knockout (0);
		Assert.Contains ("scoreText: \"62\"", game.Show ());
		// Starting from 62, three sixes are enough to win match 1.
		game.Do (Play.Balls ("6", "6", "6") + "\nwait 3");
		Assert.Equal (1, PlayerPrefs.GetInt ("knock_1"));
		Assert.Contains ("winScreenObject", game.Show ());
		game.Do ("click EndScreenScript.continueGame");
		string screen = game.Show ();
		Assert.Contains ("description[0]: \"Hit three sixes", screen);
		Assert.Contains ("won[0]", screen);
		Assert.Contains ("play[1]", screen);
		game.Restart ();
		// Continuing after a restart shows the same progress, read back from the stored keys.
		game.Do ("click IntroScript.StartGame\nwait 3\nclick MenuVisibilityScript.modeSelectionVisibility Tournament\nclick MenuScreenScript.checkIfNewOrContinueGame 4\nclick MenuScreenScript.continueClicked");
		screen = game.Show ();
		Assert.Contains ("won[0]", screen);
		Assert.Contains ("play[1]", screen);
		game.NoErrors ();
	}

	[Theory]
	[InlineData ("click MatchManager.SetScore 4")]
	[InlineData ("click MatchManager.wideRunUpdate\nclick MatchManager.wideRunUpdate\nclick MatchManager.wideRunUpdate\nclick MatchManager.wideRunUpdate")]
	public void Match2IsWonAtTheShotOrWideThatPassesTheTarget (string ball)
	{
		Play game = Knockout (1);
		// Seven sixes make 42. The next ball, either a four or four wides that add a run each as
		// in MatchTests, must then win the match.
		game.Do (Play.Balls ("6", "6", "6", "6", "6", "6", "6") + "\n" + ball);
		Assert.Equal (1, PlayerPrefs.GetInt ("knock_2"));
	}

	[Fact]
	public void Match4GoesByTheRateAfterTheFourthOver ()
	{
		Play game = Knockout (3);
		Assert.Contains ("currentOver: \"4\"", game.Show ());
		// 35 in 4 overs is under nine an over, but only after the fifth over does that lose.
		game.Do (Play.Balls ("1") + "\nwait 2");
		Assert.StartsWith ("scene: InGameScene", game.Show ());
		// These six balls add 6 + 6 + 1 = 13 more runs, and the closing single wins the match.
		game.Do (Play.Balls ("6", "6", ".", ".", ".", "1"));
		Assert.Equal (1, PlayerPrefs.GetInt ("knock_4"));
	}

	[Fact]
	public void Match7IsWonByMoreThanSevenBoundariesAndMarkedUnderItsOwnKey ()
	{
		Play game = Knockout (6);
		// Seven fours do not win but the eighth does, so the rule is more than seven boundaries.
		game.Do (Play.Balls ("4", "4", "4", "4", "4", "4", "4"));
		Assert.Equal (0, PlayerPrefs.GetInt ("knock_7"));
		game.Do (Play.Balls ("4") + "\nwait 3\nclick EndScreenScript.continueGame");
		Assert.Equal (1, PlayerPrefs.GetInt ("knock_7"));
		string screen = game.Show ();
		Assert.Contains ("won[6]", screen);
		// With all seven matches won, no play entry remains.
		Assert.DoesNotContain ("play[", screen);
	}

	[Fact]
	public void ALossShowsTheKnockoutLoseTextAndStartsAgainFromMatch1 ()
	{
		Play game = Knockout (2);
		// Three outs lose match 3, and every knock key from 1 to 7 is cleared.
		game.Do ("click MatchManager.Out\nclick MatchManager.Out\nclick MatchManager.Out\nwait 3");
		Assert.All (Enumerable.Range (1, 7), i => Assert.Equal (0, PlayerPrefs.GetInt ("knock_" + i)));
		Assert.Contains ("premier_knockout_lose_screen", game.Show ());
		game.Do ("click EndScreenScript.continueGame");
		string screen = game.Show ();
		Assert.Contains ("play[0]", screen);
		Assert.DoesNotContain ("won[", screen);
		Assert.DoesNotContain ("premier_knockout_lose_screen", screen);
	}

	[Fact]
	public void TheProfilePlayersRunsCountOnce ()
	{
		Play game = Knockout (1);
		// Makes the team's first player the profile player; one four must still show as 4 runs,
		// not counted twice.
		PlayerPrefs.SetString ("Player Profile Name", PlayerPrefsX.GetStringArray ("India_PlayersTemp") [0]);
		game.Do (Play.Balls ("4"));
		Assert.Contains ("scoreRunsText[0]: \"4\"", game.Show ());
	}
}
