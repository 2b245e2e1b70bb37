/*
 * Exercises the online contest: the sign-in gate, player registration, score submission and the
 * contest web pages, checked against the requests the test game server received. The constructor
 * sets the signed-in identity and Dispose clears it and restores the unlock status, since xUnit
 * builds and disposes the class once per test. Posts counts requests only from an index taken
 * before the action, so traffic left by earlier tests in the shared list is ignored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using StandIns;
using UnityEngine;
using Xunit;

public class ContestTests : IDisposable
{
	/// <summary>
	/// The identity the game reads when signing in; the register post must carry these three
	/// values.
	/// </summary>
	public ContestTests () { Settings.PlayerId = "p11"; Settings.PlayerName = "Tester"; Settings.AccountEmail = "t@example.com"; }

	public void Dispose ()
	{
		Settings.PlayerId = Settings.PlayerName = null;
		Settings.AccountEmail = string.Empty;
		// Put back to 1 because one test sets it to 0 to show the locked popup, and the value is
		// static.
		GameServer.ContestUnlockStatus = 1;
	}

	/// <summary>
	/// The last web view whose shown flag is set across all live objects, or null when none is
	/// open.
	/// </summary>
	static UniWebView Shown () { return Engine.Objects.SelectMany (o => o.GetComponents<UniWebView> ()).LastOrDefault (v => v.shown); }

	/// <summary>
	/// Locks the list itself while reading, skips the first `from` requests, and keeps the forms of
	/// /submit posts whose contestMode field matches, such as register or submit.
	/// </summary>
	static List<Dictionary<string, string>> Posts (string mode, int from)
	{
		lock (GameServer.Received)
			return GameServer.Received.Skip (from).Where (r => r.Path == "/submit" && r.Form.GetValueOrDefault ("contestMode") == mode).Select (r => r.Form).ToList ();
	}

	const string Contest = "click IntroScript.StartGame\nwait 3\nclick MenuVisibilityScript.checkVodaLockedorNot";

	[Fact]
	public void SigningInOpensTheContestAndAnInningsSubmitsItsScore ()
	{
		Play game = new Play (online: true);
		// Taken before the game starts, so only this test's posts are counted.
		int from = GameServer.Received.Count;
		game.Do (Contest);
		MenuVisibilityScript menu = Play.Find<MenuVisibilityScript> ();
		Assert.True (menu.galrotroSignInPopup.activeSelf);
		Assert.False (menu.galrotroScreenBtns.activeSelf);
		game.Do ("click GooglePlusScript.signInToLeaderBoard\nwait 1");
		Assert.True (menu.galrotroScreenBtns.activeSelf);
		Dictionary<string, string> register = Assert.Single (Posts ("register", from));
		Assert.Equal (("p11", "Tester", "t@example.com"), (register ["googleId"], register ["googleName"], register ["emailAddress"]));
		// A 4 and a 6 before the out make an innings of 10, shown as both the latest and the best
		// score and sent once.
		game.Do ("click MenuVisibilityScript.playGalrotroContest\nwait 1\nclick MatchManager.PauseGame\nclick MatchManager.ResumeGame\nclick MatchManager.SetScore 4\nwait 2\nclick MatchManager.SetScore 6\nwait 2\nclick MatchManager.Out\nwait 4");
		EndScreenScript end = Play.Find<EndScreenScript> ();
		Assert.Equal (("10 RUNS!", "10 RUNS!"), (end.galrotroEndScoreText.text, end.galrotroBestEndScoreText.text));
		Assert.Equal ("10", Assert.Single (Posts ("submit", from)) ["score"]);
		// A lower innings keeps the best, and a nought is not sent.
		game.Do ("click MenuVisibilityScript.loadMenuScreen\nclick MenuVisibilityScript.playGalrotroContest\nwait 1\nclick MatchManager.Out\nwait 4");
		end = Play.Find<EndScreenScript> ();
		Assert.Equal (("0 RUNS!", "10 RUNS!"), (end.galrotroEndScoreText.text, end.galrotroBestEndScoreText.text));
		// Still one submit, so the 0-run innings added no post.
		Assert.Single (Posts ("submit", from));
		game.NoErrors ();
	}

	[Fact]
	public void TheGateOpensTheContestOnceTermsAreSeenAndOtherwiseShowsTheServersString ()
	{
		Play game = new Play (online: true);
		game.Do (Contest + "\nclick GooglePlusScript.signInToLeaderBoard");
		// A restart keeps the sign-in, so the gate goes straight to the contest buttons with
		// neither popup.
		game.Restart ();
		game.Do (Contest);
		MenuVisibilityScript menu = Play.Find<MenuVisibilityScript> ();
		Assert.True (menu.galrotroScreenBtns.activeSelf);
		Assert.False (menu.galrotroSignInPopup.activeSelf || menu.galrotroUnlockPopup.activeSelf);
		// With status 0 the gate shows the unlock popup carrying the server's text instead of the
		// buttons.
		GameServer.ContestUnlockStatus = 0;
		game.Restart ();
		game.Do (Contest);
		menu = Play.Find<MenuVisibilityScript> ();
		Assert.True (menu.galrotroUnlockPopup.activeSelf);
		Assert.False (menu.galrotroScreenBtns.activeSelf);
		Assert.Equal (GameServer.ContestUnlockString, menu.vodapopupText.text);
	}

	[Fact]
	public void TheContestPagesOpenFromTheServerAndCloseWithTheBannerBack ()
	{
		Play game = new Play (online: true);
		game.Do (Contest + "\nclick GooglePlusScript.signInToLeaderBoard");
		List<string> log = new List<string> ();
		Debug.Logged += log.Add;
		LeaderboardScript board = Play.Find<LeaderboardScript> ();
		// Returns the newest banner line logged, so each check sees the banner state after the
		// last action.
		Func<string> banner = () => log.Last (l => l.StartsWith ("[mopub] banner"));

		game.Do ("click LeaderboardScript.ShowLeaderBoard");
		Assert.Contains ("Contest leaderboard", Shown ().text);
		Assert.Contains ("googleId=p11", Shown ().currentUrl);
		Assert.True (board.leaderCloseBtn.activeSelf);
		// Loading a page with close=1 closes the leaderboard web view, hides its close button and
		// brings the banner back.
		game.Do ("page https://s01.leaderboard-host.example/contesting/galrotro?close=1\nwait 0.1");
		Assert.Null (Shown ());
		Assert.False (board.leaderCloseBtn.activeSelf);
		Assert.Equal ("[mopub] banner shown", banner ());

		game.Do ("click LeaderboardScript.contestRules");
		Assert.Contains ("Contest rules", Shown ().text);
		Assert.Equal ("[mopub] banner hidden", banner ());
		game.Do ("click LeaderboardScript.hideContestRules");
		Assert.Null (Shown ());
		Assert.Equal ("[mopub] banner shown", banner ());

		// Signed out, the infographic's sign-in link signs in and registers.
		int from = GameServer.Received.Count;
		// Signing out first makes the infographic's sign-in link do a full sign-in and a new
		// register post.
		game.Do ("click GooglePlusScript.googleSignOut\nclick LeaderboardScript.showInfographic");
		Assert.Contains ("How to play", Shown ().text);
		Assert.True (board.vodaCloseBtn.activeSelf);
		game.Do ("page uniwebview://signin\nwait 1\npage uniwebview://close");
		Assert.True (Social.localUser.authenticated);
		Assert.Single (Posts ("register", from));
		Assert.Null (Shown ());
		game.NoErrors ();
	}
}
