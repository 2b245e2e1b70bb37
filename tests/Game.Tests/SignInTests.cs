/*
 * Drives the game through sign-in flows with a fixed account and checks what reaches the
 * play-games platform and the game server. The constructor seeds Settings with the account, and
 * Dispose clears it. xUnit creates a new instance for each test and disposes it afterwards, so
 * every test starts signed in and leaves no account behind for the next one. Both tests run the
 * game online through Play.Do scripts. Afterwards they read the platform's scores and
 * achievements, the requests the server received, and the Debug log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GooglePlayGames;
using StandIns;
using UnityEngine;
using Xunit;

public class SignInTests : IDisposable
{
	public SignInTests () { Settings.PlayerId = "p14"; Settings.PlayerName = "Signed In"; Settings.AccountEmail = "p14@example.com"; }

	public void Dispose ()
	{
		Settings.PlayerId = Settings.PlayerName = null;
		Settings.AccountEmail = string.Empty;
	}

	[Fact]
	public void ASignedInSuperOverReachesTheLeaderboardsAndAchievements ()
	{
		Play game = new Play (online: true);
		// Starting online copies the seeded account into the game's constants before any click is
		// made.
		Assert.Equal (("p14", "Signed In", "p14@example.com"), (GameConstants.MyPlayerID, GameConstants.myName, GameConstants.emailid));
		game.Do ("click IntroScript.StartGame\nwait 3\nclick MenuVisibilityScript.loadNetPracticeChallengeScreen NetPractice\n" +
			"click SuperScorer_team_selection.Currently_Selected_country 0\nclick SuperScorer_team_selection.Continue_clicked\n" +
			"click SuperScorer_team_selection.Play_3_overs\nwait 1\nclick SpriteAnimation.points_hint_close\nwait 1");
		game.Do (string.Concat (Enumerable.Repeat ("click MatchManager.SetScore 6\nwait 2\nclick MatchManager.updateOvers\n", 17)) +
			"click MatchManager.SetScore 0\nwait 2\nclick MatchManager.updateOvers\nwait 3");
		// Seventeen sixes and one dot make the eighteen balls of three overs. At 15 points a six,
		// the leaderboard gets 17 × 15 = 255, and the sixes achievement counts 17.
		Assert.Equal (17, PlayGamesPlatform.Scores ("YOUR_SIXES_ACHIEVEMENT_ID") ["p14"]);
		Assert.Equal (255, PlayGamesPlatform.Scores ("YOUR_3_OVERS_LEADERBOARD_ID") ["p14"]);
		Assert.Equal (new[] { "ACHIEVEMENT_ID_6", "ACHIEVEMENT_ID_7" }, PlayGamesPlatform.Achievements ("p14").Keys.OrderBy (k => k));
		List<string> log = new List<string> ();
		// The handler is attached only now, so only lines written from this point on are
		// collected.
		Debug.Logged += log.Add;
		game.Do ("click SuperScorer_team_selection.showLeaderboard");
		Assert.Contains ("  YOUR_3_OVERS_LEADERBOARD_ID: p14 255", log);
		game.NoErrors ();
	}

	[Fact]
	public void SignOutAndInAgainSendsThePlayersDataOnceAndOfflineTheLeaderboardAlerts ()
	{
		Play game = new Play (online: true);
		game.Do ("click IntroScript.StartGame\nwait 3\nclick GooglePlusScript.googleSignOut");
		Assert.False (Social.localUser.authenticated);
		game.Do ("click GooglePlusScript.googleSignIn");
		Assert.True (Social.localUser.authenticated);
		// Requests counted before this point are skipped below, so only those sent after signing
		// in again are checked.
		int from = GameServer.Received.Count;
		game.Do ("click GooglePlusScript.googleSignOut\nclick SuperScorer_team_selection.showLeaderboard\nwait 1\n" +
			"click GooglePlusScript.googleSignOut\nclick SuperScorer_team_selection.showLeaderboard\nwait 1");
		// Showing the leaderboard while signed out leaves the player authenticated again. Across
		// both rounds, exactly one /users/add request carries the player id.
		Assert.True (Social.localUser.authenticated);
		lock (GameServer.Received)
			Assert.Equal ("p14", Assert.Single (GameServer.Received.Skip (from), r => r.Path == "/users/add").Form ["player_id"]);

		// A Play without online takes the offline path, where the leaderboard button raises the
		// not-connected alert instead of listing boards.
		game = new Play ();
		List<string> log = new List<string> ();
		Debug.Logged += log.Add;
		game.Do ("click IntroScript.StartGame\nwait 3\nclick SuperScorer_team_selection.showLeaderboard");
		Assert.Contains ("[alert] Not Connected: Network not available! [OK]", log);
		Assert.DoesNotContain ("[play games] leaderboards:", log);
		game.NoErrors ();
	}
}
