/*
 * Drives challenge mode through typed host commands and checks the screen dump and stored prefs.
 * Each test starts from Challenges, which launches a fresh game and opens the challenge selector.
 * A won challenge must still unlock the next one after a restart. A lost one must show its reason
 * and offer a retry. A stored win count must unlock a later challenge.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ChallengeTests
{
	/// <summary>
	/// Launches a new game, starts it and opens the challenge selector, ready for a challenge to be
	/// picked by number.
	/// </summary>
	static Play Challenges ()
	{
		Play game = new Play ();
		game.Do ("click IntroScript.StartGame\nwait 12\nclick MenuVisibilityScript.modeSelectionVisibility ImpresSelector");
		return game;
	}

	/// <summary>
	/// Joins n copies of one command with newlines so Do runs them as n separate lines; n of 12
	/// yields twelve updateOvers clicks.
	/// </summary>
	static string Repeat (string command, int n) { return string.Join ("\n", Enumerable.Repeat (command, n)); }

	[Fact]
	public void WinningLevel1Challenge1UnlocksChallenge2AlsoAfterARestart ()
	{
		Play game = Challenges ();
		// A fresh device shows index 1, challenge 2, as locked, so clicking it at the next step
		// leaves the menu scene in place.
		Assert.Contains ("locked[1]\n", game.Show ());
		game.Do ("click TransitionEffect.Play_challenge 2\nwait 1");
		Assert.StartsWith ("scene: MenuScene", game.Show ());
		game.Do ("click TransitionEffect.Play_challenge 1\nwait 1");
		string screen = game.Show ();
		Assert.Contains ("playerTeamText: \"IND\"", screen);
		Assert.Contains ("opponentTeamText: \"PAK\"", screen);
		Assert.Contains ("scoreText: \"54\"", screen);
		Assert.Contains ("opponentScoreText: \"66\"", screen);
		// 54 plus two sixes makes 66, equal to the opponent's score, and the test expects that to
		// win the challenge.
		game.Do ("click MatchManager.SetScore 6\nclick MatchManager.updateOvers\nwait 3\nclick MatchManager.SetScore 6\nwait 3");
		Assert.Contains ("reason_text: \"Challenge won!\"", game.Show ());
		game.Restart ();
		game.Do ("click IntroScript.StartGame\nwait 3\nclick MenuVisibilityScript.modeSelectionVisibility ImpresSelector");
		screen = game.Show ();
		Assert.DoesNotContain ("locked[1]\n", screen);
		Assert.Contains ("locked[2]\n", screen);
		game.NoErrors ();
	}

	[Fact]
	public void ALostChallengeShowsWhyAndRetryPlaysItAgain ()
	{
		Play game = Challenges ();
		// Twelve balls with no runs use up this challenge's overs.
		game.Do ("click TransitionEffect.Play_challenge 1\nwait 1\n" + Repeat ("click MatchManager.updateOvers", 12) + "\nwait 2");
		Assert.Contains ("reason_text: \"Overs exhausted!\"", game.Show ());
		game.Do ("click Challenge_win_lose_screen.Retry\nwait 1");
		Assert.Contains ("scoreText: \"54\"", game.Show ());
		// Seven outs after the retry end the innings as all out, and neither loss adds to
		// ChallengesWon.
		game.Do (Repeat ("click MatchManager.Out", 7) + "\nwait 2");
		Assert.Contains ("reason_text: \"All out!\"", game.Show ());
		Assert.Equal (0, PlayerPrefs.GetInt ("ChallengesWon"));
	}

	[Fact]
	public void Level3Challenge2PlaysAsIndiaAndPauseBackReturnsToTheChallenges ()
	{
		Play game = Challenges ();
		// A stored win count of 21 makes challenge 22 playable, while index 22 stays locked on the
		// screen shown afterwards.
		PlayerPrefs.SetInt ("ChallengesWon", 21);
		game.Do ("click TransitionEffect.Play_challenge 22\nwait 1");
		Assert.Contains ("playerTeamText: \"IND\"", game.Show ());
		game.Do ("click MatchManager.PauseGame\nclick Challenge_pausescreen.Back_to_challenges\nwait 1");
		string screen = game.Show ();
		Assert.Contains ("Challenge_screen", screen);
		Assert.DoesNotContain ("locked[21]\n", screen);
		Assert.Contains ("locked[22]\n", screen);
	}
}
