/*
 * Checks the feedback form, push registration, notification handling and analytics against the
 * test game server. Posts lists every received request for a path under a lock on the list.
 * Because that list is shared across tests, the checks either compare against counts taken
 * beforehand or pick requests by this run's registration id.
 */
using System.Collections.Generic;
using System.Linq;
using Prime31;
using StandIns;
using UnityEngine;
using Xunit;

public class PushFeedbackTests
{
	static List<GameServer.Request> Posts (string path)
	{
		lock (GameServer.Received)
			return GameServer.Received.Where (r => r.Path == path).ToList ();
	}

	[Fact]
	public void FeedbackTypedOnlineReachesTheGameServer ()
	{
		Play game = new Play (online: true);
		game.Do ("click IntroScript.StartGame\nwait 1");
		FeedbackScript form = Play.Find<FeedbackScript> ();
		// Submit stays disabled until both the feedback and the email text are typed.
		Assert.False (form.submitButton.enabled);
		game.Do ("type feedbackText More overs please\ntype emailText fan@mail.example");
		Assert.True (form.submitButton.enabled);
		game.Do ("click FeedbackScript.feedback\nwait 1");
		GameServer.Request sent = Posts ("/feedback/submit").Last ();
		// The three form fields are joined with | so that one assert checks them all.
		Assert.Equal ("More overs please|fan@mail.example|wmc2015_android", sent.Form ["feedback"] + "|" + sent.Form ["email_id"] + "|" + sent.Form ["game_id"]);
		Assert.True (form.submittComplete.activeSelf);
		Assert.False (form.feedbackParent.activeSelf);
		// After sending, both fields are emptied and submit is disabled again.
		Assert.Equal ("", form.feedbackText.text + form.emailText.text);
		Assert.False (form.submitButton.enabled);
		game.NoErrors ();
	}

	[Fact]
	public void OfflineFeedbackAndRateUsAlertAndSendNothing ()
	{
		Play game = new Play ();
		List<string> log = new List<string> ();
		Debug.Logged += log.Add;
		int before = Posts ("/feedback/submit").Count;
		game.Do ("click IntroScript.StartGame\nwait 1\ntype feedbackText Hi\nclick FeedbackScript.feedback\nclick EndScreenScript.RateUs");
		// Offline, feedback and Rate Us each log one not-available alert, two in all, and the form
		// stays open.
		Assert.Equal (2, log.Count (l => l.Contains ("Network not available!")));
		Assert.Equal (before, Posts ("/feedback/submit").Count);
		Assert.True (Play.Find<FeedbackScript> ().feedbackParent.activeSelf);
		game.NoErrors ();
	}

	[Fact]
	public void PushRegistersOnceOpensAUrlOnceAndAnalyticsRecordTheRun ()
	{
		// The analytics lists keep their entries across tests, so they are cleared first.
		FlurryAnalytics.events.Clear ();
		GoogleAnalyticsV3.hits.Clear ();
		Play game = new Play (online: true);
		game.Do ("wait 1");
		string id = GameConstants.PNSRegistrationID;
		Assert.StartsWith ("gcm-", id);
		// Single picks this run's device post, selected by its registration id.
		GameServer.Request device = Posts ("/android_devices/add").Single (r => r.Form ["registration_id"] == id);
		Assert.Equal ("8|2.6", device.Form ["app_id"] + "|" + device.Form ["app_version"]);
		Assert.Single (Posts ("/users/add"), r => r.Form ["registration_id"] == id);
		game.Restart ();
		game.Do ("wait 1");
		// After a restart the user post is still single, so registration is not repeated.
		Assert.Single (Posts ("/users/add"), r => r.Form ["registration_id"] == id);
		game.Do ("notify http://news.example/WINPRIZE Won\nnotify http://news.example/other Again");
		// Of the two notifications, only one URL is opened.
		Assert.Equal (1, Application.OpenedUrls.Count (u => u.StartsWith ("http://news.example/")));
		List<string> log = new List<string> ();
		Debug.Logged += log.Add;
		game.Do ("background");
		// Going to the background logs a scheduled local notification.
		Assert.Contains (log, l => l.StartsWith ("[notification] scheduled"));
		game.Do ("foreground\nclick IntroScript.StartGame\nwait 1\nclick MenuVisibilityScript.modeSelectionVisibility Tournament");
		Assert.Contains ("Start Game", FlurryAnalytics.events);
		Assert.Contains ("Select Tournament Mode", FlurryAnalytics.events);
		Assert.Contains ("event Select Tournament Mode / tapped", GoogleAnalyticsV3.hits);
		game.NoErrors ();
	}
}
