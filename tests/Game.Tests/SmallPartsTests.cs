/*
 * Checks small menu and match parts one at a time: paged promo scrolling, team panels, the shot
 * tester and the number-key array. Menu builds a game that is past the title and daily-reward
 * screens. Lit reads a pagination object's toggles, so the lit page can be compared as an array.
 * Each test reaches its part through Play.Do scripts and inspects the component returned by
 * Play.Find.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using Xunit;

public class SmallPartsTests
{
	static bool[] Lit (GameObject pagination)
	{
		// Returns one entry per child in child order, true where that child's Toggle is on.
		return Enumerable.Range (0, pagination.transform.childCount).Select (i => pagination.transform.GetChild (i).GetComponent<Toggle> ().isOn).ToArray ();
	}

	static Play Menu ()
	{
		Play game = new Play ();
		// Closing the daily-reward screen clears the way to the menu buttons each test clicks.
		game.Do ("click IntroScript.StartGame\nwait 12\nclick _DailyRewardsScreen.close_daily_rewardScreen");
		return game;
	}

	[Fact]
	public void ThePagedScrollMovesAPageAtATimeAndSnapsASlowDrag ()
	{
		Play game = Menu ();
		game.Do ("click MenuVisibilityScript.showPromoScreen\nwait 1\nclick Snapper.NextScreen\nwait 2\nclick Snapper.NextScreen\nwait 2");
		Snapper snapper = Play.Find<Snapper> ();
		Assert.Equal (2, snapper.CurrentScreen ());
		Assert.Equal (new[] { false, false, true }, Lit (snapper.Pagination));
		game.Do ("click Snapper.PreviousScreen\nwait 2");
		Assert.Equal (1, snapper.CurrentScreen ());
		// A rightward drag of 300 moves back from page 1 to page 0. The two leftward drags differ
		// only in distance: 600 snaps back to page 0, while 1000 reaches page 1.
		game.Do ("drag PromoPages 300 10\nwait 2");
		Assert.Equal (0, snapper.CurrentScreen ());
		game.Do ("drag PromoPages -600 60\nwait 2");
		Assert.Equal (0, snapper.CurrentScreen ());
		game.Do ("drag PromoPages -1000 60\nwait 2");
		Assert.Equal (1, snapper.CurrentScreen ());
		game.NoErrors ();
	}

	[Fact]
	public void ATeamButtonShowsOnlyItsPanelAndMovesTheCircle ()
	{
		Play game = Menu ();
		game.Do ("click MenuVisibilityScript.modeSelectionVisibility Tournament\nclick MenuScreenScript.checkIfNewOrContinueGame 1\nclick TeamSelection.AustraliaSelected");
		TeamSelection teams = Play.Find<TeamSelection> ();
		// Of the 14 green panels, only index 1, Australia's, is active.
		Assert.Equal (new[] { 1 }, Enumerable.Range (0, 14).Where (i => teams.Selected_team_green_panel [i].activeSelf));
		Assert.Equal (new Vector3 (75f, -2.5f, 0f), teams.Selected_team_green_circle.transform.localPosition);
	}

	[Fact]
	public void TheShotTesterPlaysAShotAndResetsTheAnimator ()
	{
		Play game = Menu ();
		game.Do ("click MenuVisibilityScript.modeSelectionVisibility Tournament\nclick MenuScreenScript.checkIfNewOrContinueGame 1\nclick Tournament1Script.teamSelected 0\nclick MenuVisibilityScript.RandomOpponent\nclick MenuVisibilityScript.LoadMatchScreen\nwait 1\nclick TutorialScript.CloseTutorial\nwait 1");
		TestScript tester = Play.Find<TestScript> ();
		game.Do ("click TestScript.hitShotLeft\nwait 0.1");
		// A left shot is numbered 9 to 15, and the animator gets the same number. After 0.1
		// seconds more, the animator's number is back to 0.
		Assert.InRange (GameConstants.shotNumber, 9, 15);
		Assert.Equal (GameConstants.shotNumber, tester.shotAnim.GetInteger ("ShotNumber"));
		game.Do ("wait 0.1");
		Assert.Equal (0, tester.shotAnim.GetInteger ("ShotNumber"));
		// A fast bowler's first ball is played as shot 5 or 6, by the ball's timing.
		tester.bowler.bowlerType = "Fast";
		BowlerScript.currentBall = 0;
		game.Do ("click TestScript.hitShotRight");
		Assert.InRange (GameConstants.shotNumber, 5, 6);
		game.NoErrors ();
	}

	[Fact]
	public void TheNumberKeysRenumberTheArrayWithAGapAtTheChosenSlot ()
	{
		Play game = Menu ();
		game.Do ("key Alpha3");
		// Alpha3 yields 0 through 8 without 3, and Alpha0 yields 10 through 17.
		Assert.Equal (new[] { 0, 1, 2, 4, 5, 6, 7, 8 }, Play.Find<temp> ().number);
		game.Do ("key Alpha0");
		Assert.Equal (new[] { 10, 11, 12, 13, 14, 15, 16, 17 }, Play.Find<temp> ().number);
	}
}
