/*
 * Walks the menu screens with clicks and Escape, and checks which screen objects appear and which
 * screen GameConstants records as current. Screen looks for one entry shown and one hidden by
 * matching a whole line at two spaces of indent in the dump, so names that merely start the same
 * do not match. It then compares the current screen.
 */
using Xunit;

public class MenuTests
{
	static void Screen (Play game, string shown, string hidden, ScreensEnum current)
	{
		string screen = game.Show ();
		// The newlines on both sides make the name match only as a full line.
		Assert.Contains ("\n  " + shown + "\n", screen);
		Assert.DoesNotContain ("\n  " + hidden + "\n", screen);
		Assert.Equal (current, GameConstants.currentScreen);
	}

	[Fact]
	public void ModeSelectionToCareerAndBackThenToTournamentAndBack ()
	{
		Play game = TournamentTests.Menu (new Play ());
		game.Do ("click MenuVisibilityScript.modeSelectionVisibility Career");
		Screen (game, "careerScreenBtn", "menuGameObjectBtns", ScreensEnum.CareerScreen);
		// The career screen records mode selection as the screen to go back to.
		Assert.Equal (ScreensEnum.ModeSelectionScreen, GameConstants.previousScreen);
		Assert.Contains ("matchesPlayedText: \"0\"", game.Show ());
		game.Do ("key Escape");
		Screen (game, "menuGameObjectBtns", "careerScreenBtn", ScreensEnum.ModeSelectionScreen);
		game.Do ("click MenuVisibilityScript.modeSelectionVisibility Tournament");
		Screen (game, "tournamentGameObjectsBtn", "menuGameObjectBtns", ScreensEnum.TournamentSelectionScreen);
		game.Do ("key Escape");
		Screen (game, "menuGameObjectBtns", "tournamentGameObjectsBtn", ScreensEnum.ModeSelectionScreen);
		game.NoErrors ();
	}

	[Fact]
	public void BackGoesFromEachScreenWhereTheBackButtonSays ()
	{
		Play game = TournamentTests.Menu (new Play ());
		// Escape from team selection returns to tournament selection.
		game.Do ("click MenuVisibilityScript.modeSelectionVisibility Tournament\nclick MenuScreenScript.checkIfNewOrContinueGame 1\nkey Escape");
		Screen (game, "tournamentGameObjectsBtn", "playerTeamSelectBtn", ScreensEnum.TournamentSelectionScreen);
		TournamentTests.Start (game).Do ("click MenuVisibilityScript.showBookieScreen\nkey Escape");
		// Escape from the bookie screen goes back to the pre-match screen and no further.
		Screen (game, "tournament1MatchUpButton", "bookieScreenObject", ScreensEnum.PreMatchSelectionScreen);
		game.Do ("key Escape");
		Screen (game, "tournamentGameObjectsBtn", "tournament1MatchUpButton", ScreensEnum.TournamentSelectionScreen);
		// The profile opened from the career screen goes back to the career screen.
		game.Do ("key Escape\nclick MenuVisibilityScript.modeSelectionVisibility Career\nclick MenuVisibilityScript.showProfilePanel\nkey Escape");
		// The profile opened from the career screen returns to the career screen.
		Screen (game, "careerScreenBtn", "profilePanelObject", ScreensEnum.CareerScreen);
		game.Do ("click MenuVisibilityScript.showSettings\nkey Escape");
		// Escape on settings shows endScreenObject while the current screen stays SettingsScreen.
		Screen (game, "endScreenObject", "settingsObject", ScreensEnum.SettingsScreen);
		game.Do ("click MenuVisibilityScript.loadMenuScreen\nkey Escape");
		// From the menu scene, Escape goes back to the intro scene.
		Assert.StartsWith ("scene: IntroScene", game.Show ());
		game.NoErrors ();
	}

	[Fact]
	public void EscapeClosesTheOverlayOnTopBeforeGoingBack ()
	{
		Play game = new Play ();
		game.Do ("click IntroScript.StartGame\nwait 1");
		Assert.Contains ("Daily_reward_screen", game.Show ());
		game.Do ("key Escape");
		// Escape first closes the daily reward overlay and leaves mode selection as the current
		// screen.
		Screen (game, "menuGameObjectBtns", "Daily_reward_screen", ScreensEnum.ModeSelectionScreen);
		game.Do ("click MenuVisibilityScript.modeSelectionVisibility NetPractice\nclick SuperScorer_team_selection.Continue_clicked\nkey Escape");
		Assert.Contains ("PlayerSelectionScreen", game.Show ());
		// Escape over player selection leaves it shown, with net practice still current.
		Screen (game, "netpracticeGameObjectBtn", "menuGameObjectBtns", ScreensEnum.NetPracticeScreen);
		game.Do ("key Escape\nclick MenuVisibilityScript.modeSelectionVisibility ImpresSelector\nkey Escape");
		Assert.DoesNotContain ("Challenge_screen", game.Show ());
		// Escape closes the challenge panel but keeps the selector screen, and the current screen
		// reads NetPracticeScreen here.
		Screen (game, "impressSelectorsScreen", "menuGameObjectBtns", ScreensEnum.NetPracticeScreen);
		game.Do ("key Escape");
		Screen (game, "menuGameObjectBtns", "impressSelectorsScreen", ScreensEnum.ModeSelectionScreen);
		game.NoErrors ();
	}

	[Fact]
	public void TheCareerScreenShowsTheFiguresAsTheyStandAfterAMatch ()
	{
		Play game = TournamentTests.Start (TournamentTests.Menu (new Play ()));
		TournamentTests.Match (game);
		game.Do ("click MenuVisibilityScript.modeSelectionVisibility Career");
		string screen = game.Show ();
		Assert.Contains ("matchesPlayedText: \"1\"", screen);
		Assert.Contains ("matchesWonText: \"1\"", screen);
		Assert.Contains ("highestScoreText: \"" + CareerScript.profileHighestScore + "\"", screen);
		Assert.Contains ("sixesText: \"" + CareerScript.profileSixesHit + "\"", screen);
		Assert.Contains ("streakText: \"1\"", screen);
		// The match behind these figures had more than 9 sixes and a top score over 59.
		Assert.True (CareerScript.profileSixesHit > 9 && CareerScript.profileHighestScore > 59);
	}
}
