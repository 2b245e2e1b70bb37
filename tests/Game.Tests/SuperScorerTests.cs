/*
 * Plays the Super Scorer net-practice mode from team choice through three overs to its result
 * screen, checking points, power shots and saved bests. SuperScorer reaches the mode from the
 * menu, Overs goes from team choice past the over selection and the points hint, and ThreeOvers
 * scripts the eighteen balls. The tests pin down these point values: 15 for a six, 10 for a four,
 * 5 for a three and -10 for a wicket. One power shot is earned for each whole 25 points.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SuperScorerTests
{
	const string Overs = "click SuperScorer_team_selection.Continue_clicked\nclick SuperScorer_team_selection.Play_3_overs\nwait 1\n" +
		"click SpriteAnimation.points_hint_close\nwait 1";

	// Super Scorer chosen from the menu, no team picked yet.
	static Play SuperScorer ()
	{
		Play game = new Play ();
		game.Do ("click IntroScript.StartGame\nwait 12\nclick _DailyRewardsScreen.close_daily_rewardScreen\n" +
			"click MenuVisibilityScript.modeSelectionVisibility NetPractice");
		return game;
	}

	// Three overs bowled with these shots first ("W" a wicket), then dots, and the menu's result.
	static string ThreeOvers (params string[] shots)
	{
		// Shots are padded with dots up to 18 balls. A dot only advances the over, W clicks Out,
		// and any other value is passed to SetScore. More than 18 shots makes Enumerable.Repeat
		// throw on a negative count.
		return string.Join ("\n", shots.Concat (Enumerable.Repeat (".", 18 - shots.Length)).Select (b =>
			(b == "." ? "" : b == "W" ? "click MatchManager.Out\n" : "click MatchManager.SetScore " + b + "\n") + "click MatchManager.updateOvers\nwait 3"));
	}

	[Fact]
	public void ThreeOversFromTeamChoiceToPointsAndPowerShots ()
	{
		Play game = SuperScorer ();
		game.Do ("click SuperScorer_team_selection.Currently_Selected_country 0");
		string screen = game.Show ();
		Assert.Contains ("Selected_Obj[0]", screen);
		Assert.Contains ("ContinueButton", screen);
		Assert.DoesNotContain ("OverSelectionScreen", screen);
		Assert.NotEqual (0, GameConstants.OppCountryID);
		game.Do ("click SuperScorer_team_selection.Continue_clicked");
		Assert.Contains ("OverSelectionScreen", game.Show ());
		game.Do ("click SuperScorer_team_selection.Play_3_overs\nwait 1");
		Assert.True (GameConstants.isNetPractice);
		// The points hint pauses play at time scale 0 until it is closed.
		Assert.Equal (0f, Time.timeScale);
		screen = game.Show ();
		Assert.Contains ("playerBowlerTypeText: \"" + GameConstants.bowlerType + "\"", screen);
		Assert.Contains ("SO_CountryName: \"IND\"", screen);
		game.Do ("click SpriteAnimation.points_hint_close\nwait 1");
		Assert.Equal (1f, Time.timeScale);
		// Two points patches show, matching the two lit boards checked below.
		Assert.Equal (2, game.Show ().Split ('\n').Count (l => l.Contains ("white_points_patch_")));
		// The two lit boards animate; the dark one stays on its first frame.
		SpriteAnimation boards = Play.Find<SpriteAnimation> ();
		SpriteRenderer[] board = { boards.left_board_img, boards.right_board_img, boards.center_board_img };
		Sprite[] before = board.Select (b => b.sprite).ToArray ();
		game.Do ("wait 0.1");
		Assert.Equal (2, board.Where ((b, i) => b.sprite != before [i]).Count ());
		int shots = StoreHelper.totalPowerShots;
		game.Do (ThreeOvers ("6", "6", "6", "6"));
		screen = game.Show ();
		// Four sixes give 4 × 15 = 60 points, which hold two whole 25s, so 2 power shots.
		Assert.Contains ("points_earned: \"60\"", screen);
		Assert.Contains ("PowerShot_earned: \"2\"", screen);
		Assert.Equal (shots + 2, StoreHelper.totalPowerShots);
		Assert.Equal (60, PlayerPrefs.GetInt ("Highest_points"));
		Assert.Equal (60, PlayerPrefs.GetInt ("SuperOver3"));
		game.NoErrors ();
	}

	[Fact]
	public void TwentyFivePointsEarnAPowerShotAndABetterScoreIsANewBest ()
	{
		Play game = SuperScorer ();
		int shots = StoreHelper.totalPowerShots;
		game.Do ("click SuperScorer_team_selection.Currently_Selected_country 3\n" + Overs + "\n" + ThreeOvers ("4", "4"));
		Assert.Contains ("PowerShot_earned: \"0\"", game.Show ());
		// Two fours give 20 points, which is under 25, so no power shot is earned; the 20 becomes
		// the first best.
		Assert.Equal (20, PlayerPrefs.GetInt ("Highest_points"));
		game.Do ("click SuperScorer_team_selection.SuperOver_finalScreen_Replay\n" + Overs + "\n" + ThreeOvers ("6", "4"));
		string screen = game.Show ();
		// A six and a four make exactly 25, which earns one power shot and beats the earlier 20.
		Assert.Contains ("PowerShot_earned: \"1\"", screen);
		Assert.Contains ("super_over_good_msg", screen);
		Assert.Equal (shots + 1, StoreHelper.totalPowerShots);
		Assert.Equal (25, PlayerPrefs.GetInt ("SuperOver3"));
	}

	[Fact]
	public void ThreesAddFiveWicketsTakeTenAndTenWicketsEndIt ()
	{
		Play game = SuperScorer ();
		game.Do ("click SuperScorer_team_selection.Currently_Selected_country 1\n" + Overs + "\nclick MatchManager.SetScore 3\nclick MatchManager.updateOvers\nwait 3");
		// A three scores 5, and the wicket that follows takes off 10, leaving -5.
		Assert.Equal (5, MatchManager._inst.Points_in_game);
		game.Do ("click MatchManager.Out\nclick MatchManager.updateOvers\nwait 3");
		Assert.Equal (-5, MatchManager._inst.Points_in_game);
		// Nine more wickets make ten, which ends the innings. The best is saved as 5 - 10 × 10 =
		// -95, while the result screen shows 0 points.
		game.Do (string.Concat (Enumerable.Repeat ("click MatchManager.Out\nwait 3\n", 9)));
		string screen = game.Show ();
		Assert.StartsWith ("scene: MenuScene", screen);
		Assert.Contains ("points_earned: \"0\"", screen);
		Assert.Contains ("super_over_sorry_msg", screen);
		Assert.Equal (-95, PlayerPrefs.GetInt ("Highest_points"));
	}

	[Theory]
	[InlineData ("Home", "menuGameObjectBtns")]
	[InlineData ("Change", "OverSelectionScreen")]
	[InlineData ("Tournament", "tournamentGameObjectsBtn")]
	[InlineData ("Challenge", "impressSelectorsScreen")]
	[InlineData ("Restart", "TutorialScript")]
	public void EachPauseScreenButtonLeadsWhereTheMenuSays (string button, string shown)
	{
		Play game = SuperScorer ();
		game.Do ("click SuperScorer_team_selection.Currently_Selected_country 2\n" + Overs + "\nkey Escape\nclick NetPracticeBowlerSelection.PauseButton " + button + "\nwait 1");
		Assert.Contains (shown, game.Show ());
		// Every button clears the pressed-button name once it is handled.
		Assert.Equal (string.Empty, NetPracticeBowlerSelection.NetPauseBtnPressed);
	}
}
