/*
 * Plays a tournament 1 match for team 0 against a random opponent through MatchManager's ball
 * events, and checks runs, overs, strike, coins and the win or loss outcome. Start clicks through
 * the intro, the daily rewards, the mode and team choice and the tutorial. Match launches a fresh
 * game and runs Start. Play.Balls turns each ball into a shot or out click, an updateOvers click
 * and a wait.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MatchTests
{
	const string Start = "click IntroScript.StartGame\nwait 12\nclick _DailyRewardsScreen.close_daily_rewardScreen\n" +
		"click MenuVisibilityScript.modeSelectionVisibility Tournament\nclick MenuScreenScript.checkIfNewOrContinueGame 1\n" +
		"click Tournament1Script.teamSelected 0\nclick MenuVisibilityScript.RandomOpponent\nclick MenuVisibilityScript.LoadMatchScreen\n" +
		"click TutorialScript.CloseTutorial\nwait 1";

	// A Tournament 1 match for India, just begun.
	static Play Match ()
	{
		Play game = new Play ();
		game.Do (Start);
		return game;
	}

	[Fact]
	public void AMatchIsPlayedBallByBallToAWin ()
	{
		Play game = Match ();
		// The target and starting coins are read first so that later asserts can derive their
		// expected values.
		int target = MatchManager._inst.opponentScore, coins = StoreHelper.totalUserCoins;
		string screen = game.Show ();
		// The required rate is the target over 60 balls times 6, so a target of 60 gives 6.
		Assert.Contains ("reqdRate: \"" + (target / 60f * 6).ToString () + "\"", screen);
		Assert.Contains ("scorePlayerNameText[0]: \"Arjun Kandekar\"", screen);
		Assert.Contains ("scoreStatusText[1]: \"NOT OUT\"", screen);
		game.Do (Play.Balls ("4"));
		screen = game.Show ();
		Assert.Contains ("scoreText: \"4\"", screen);
		Assert.Contains ("currentOver: \"0.1\"", screen);
		// 4 runs off one ball is 4 × 6 = 24.00 an over.
		Assert.Contains ("Current R.R : 24.00", screen);
		Assert.Contains ("scoreFoursText[0]: \"1\"", screen);
		int sixes = 0;
		// Hits sixes until the scene leaves the match, capped at 20 so a match that never ends
		// fails instead of looping.
		for (; Engine.SceneName == "InGameScene" && sixes < 20; sixes++)
			game.Do (Play.Balls ("6"));
		// The number of sixes after the opening four needed to reach the target is the ceiling of
		// (target − 4) / 6, written (target − 4 + 5) / 6; a target of 60 gives 61 / 6 = 10 sixes
		// and 64 runs.
		Assert.Equal ((target - 4 + 5) / 6, sixes);
		// Coins rise by 30 per six plus 250 at the end, and the four adds none.
		Assert.Equal (coins + 30 * sixes + 250, StoreHelper.totalUserCoins);
		Assert.Equal (0, GameConstants.loseCount);
		Assert.Equal (1, CareerScript.WinStreak);
		screen = game.Show ();
		Assert.Contains ("WinMatchUIScreen", screen);
		Assert.Contains ("matchcoinsText: \"" + MatchManager.coinsEarned + " coins\"", screen);
		game.NoErrors ();
	}

	[Fact]
	public void SinglesAndThreesChangeStrikeAndAWicketBringsTheNextBatsmanIn ()
	{
		Play game = Match ();
		game.Do (Play.Balls ("1"));
		Text strike = MatchManager._inst.scorePauseLine2Text;
		// The single moves strike to the second batsman, who is marked with *.
		Assert.Equal ("( Kandekar 1, Varolkar 0* )", strike.text);
		Assert.Equal (4, MatchManager.currentBatsmanSkill);
		game.Do (Play.Balls ("2", "3"));
		// The 2 keeps strike and the 3 moves it back, leaving the second batsman on 5.
		Assert.Equal ("( Kandekar 1*, Varolkar 5 )", strike.text);
		int coins = StoreHelper.totalUserCoins;
		game.Do (Play.Balls ("6"));
		Assert.Equal (coins + 30, StoreHelper.totalUserCoins);
		game.Do (Play.Balls ("W"));
		// The wicket takes back the 30 coins earned by the six.
		Assert.Equal (coins, StoreHelper.totalUserCoins);
		string screen = game.Show ();
		Assert.Contains ("scoreStatusText[0]: \"OUT\"", screen);
		Assert.Contains ("scoreStatusText[2]: \"NOT OUT\"", screen);
		Assert.Equal ("( Sudayan 0*, Varolkar 5 )", strike.text);
		// 12 runs off 5 balls is 12 / 5 × 6 = 14.40.
		Assert.Contains ("Current R.R : 14.40", screen);
	}

	[Fact]
	public void ANoBallAddsARunWithoutABallAndGivesAFreeHitAndAWideSignals ()
	{
		Play game = Match ();
		game.Do ("click MatchManager.NoBall");
		Assert.Contains ("RunsPopup: \"No Ball\"", game.Show ());
		// The no-ball adds a run and a free hit, and the following updateOvers counts no ball, so
		// the over stays at 0.
		game.Do ("wait 2\nclick MatchManager.updateOvers");
		Assert.True (MatchManager.isFreeHit);
		Assert.Contains ("currentOver: \"0\"", game.Show ());
		Assert.Equal (1, MatchManager._inst.score);
		game.Do (Play.Balls ("."));
		// The next legal ball uses up the free hit and counts as 0.1.
		Assert.False (MatchManager.isFreeHit);
		Assert.Contains ("currentOver: \"0.1\"", game.Show ());
		game.Do ("click MatchManager.wideRunUpdate\nwait 0.2");
		Assert.Contains ("RunsPopup: \"Wide\"", game.Show ());
		Assert.Equal (2, MatchManager._inst.score);
	}

	[Fact]
	public void TenOversOrAllOutLoseAndLossesEaseTheBatsmen ()
	{
		Play game = Match ();
		int coins = StoreHelper.totalUserCoins;
		// 60 balls are ten overs, which ends the innings as a loss.
		game.Do (string.Concat (Enumerable.Repeat ("click MatchManager.updateOvers\n", 60)) + "wait 2");
		Assert.Contains ("LoseMatchUIScreen", game.Show ());
		Assert.Equal (1, GameConstants.loseCount);
		// The end payout of 250 is paid on a loss as well.
		Assert.Equal (coins + 250, StoreHelper.totalUserCoins);
		game.Do ("click EndScreenScript.continueGame\nclick MenuVisibilityScript.LoadMatchScreen\nwait 1\n" + Play.Balls ("1"));
		// After one loss the batsman skill reads 5 instead of the 4 seen in a first match.
		Assert.Equal (5, MatchManager.currentBatsmanSkill);
		// Nine wickets keep the match going, and the tenth ends it all out.
		game.Do (Play.Balls ("W", "W", "W", "W", "W", "W", "W", "W", "W"));
		Assert.Equal ("InGameScene", Engine.SceneName);
		game.Do (Play.Balls ("W") + "\nwait 2");
		Assert.Contains ("LoseMatchUIScreen", game.Show ());
		Assert.Equal (2, GameConstants.loseCount);
	}

	[Fact]
	public void PauseResumeReplayShopAndForfeit ()
	{
		Play game = Match ();
		List<string> log = new List<string> ();
		Debug.Logged += log.Add;
		game.Do ("key Escape");
		// Pausing stops time and shows the pause score line, and a second Escape resumes.
		Assert.Equal (0f, Time.timeScale);
		Assert.Contains ("scorePauseLine1Text: \"India - 0/0  IN  0.0 OVERS \"", game.Show ());
		game.Do ("key Escape");
		Assert.Equal (1f, Time.timeScale);
		Assert.DoesNotContain ("scorePauseLine1Text", game.Show ());
		// A Replay followed by going to the background and back leaves the pause screen up.
		game.Do ("key Escape\nclick MatchManager.Replay\nwait 1\nbackground\nforeground");
		Assert.Contains ("matchPauseScreen", game.Show ());
		game.Do ("click MatchManager.More\nclick MatchManager.ShopScreen\nwait 1");
		// The shop still opens offline, with a not-connected alert logged.
		Assert.Contains ("[alert] Not Connected: Network not available! [OK]", log);
		Assert.Contains ("ShopScene", game.Show ());
		game.Do ("click StoreVisibilityScript.DestroyShop\nwait 1");
		Assert.Contains ("scorePlayerNameText[0]", game.Show ());
		// While isFinal is set, forfeiting only shows a toast; the flag is cleared before the
		// forfeit that must succeed.
		GameConstants.isFinal = true;
		game.Do ("click MatchManager.ForfeitMatch");
		Debug.Logged -= log.Add;
		Assert.Contains ("[toast] Finals cannot be forfeited", log);
		GameConstants.isFinal = false;
		game.Do ("click MatchManager.ForfeitMatch\nwait 1");
		Assert.Equal ("MenuScene", Engine.SceneName);
		Assert.False (GameConstants.isGamePaused);
		game.NoErrors ();
	}
}
