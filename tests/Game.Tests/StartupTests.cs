/*
 * Checks what the game sets up at launch: the first offline run's saved profile, unlocks and
 * bundled data, the title screen's sound, exit and teaser handling, the online init config,
 * versioned data reloads, migration of old tournament unlocks, and the permission prompts. Each
 * test builds a Play, drives it with Do scripts, and reads PlayerPrefs, PlayerPrefsX and
 * GameConstants. Several tests call Restart to launch again over the same saved prefs, which is
 * how second-launch behaviour is reached. Tests that change GameServer settings put them back in
 * finally blocks, so later tests see the settings unchanged even when an assertion fails.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StartupTests
{
	[Fact]
	public void TheFirstRunOfflineSavesTheProfileUnlocksAndData ()
	{
		Play game = new Play ();
		// The teaser shows at launch and is gone after four seconds.
		Assert.Contains ("vodaTeaser", game.Show ());
		game.Do ("wait 4");
		Assert.DoesNotContain ("vodaTeaser", game.Show ());
		game.Do ("click IntroScript.StartGame\nwait 11");
		Assert.Contains ("menuGameObjectBtns", game.Show ());
		// The flag becomes 2 after the first run, and the second-launch test below checks that it
		// stays 2.
		Assert.Equal (2, PlayerPrefs.GetInt ("First Time Play"));
		Assert.Equal ("abc|India", PlayerPrefs.GetString ("Player Profile Name") + "|" + PlayerPrefs.GetString ("PlayerTeam"));
		Assert.Contains (PlayerPrefs.GetString ("Player Batting Style"), new[] { "Right", "Left" });
		// Only tournament 1 starts open (1); the other three start locked at -1.
		Assert.Equal (new[] { 1, -1, -1, -1 }, new[] { 1, 2, 3, 4 }.Select (i => PlayerPrefs.GetInt ("Tournament" + i + " Unlocked")));
		Assert.Equal (25, PlayerPrefs.GetInt ("PowerShotbalance"));
		// These lengths and first values come from the data bundled for offline play.
		Assert.Equal (54, PlayerPrefsX.GetIntArray ("challenge_level_1_score") [0]);
		Assert.Equal (new[] { 10, 7, 5, 4 }, new[] { "challenge_level_5_oppscore", "PremeirKnockout_score", "Store_values", "Tournament_lowerlimit" }
			.Select (k => PlayerPrefsX.GetIntArray (k).Length));
		Assert.Equal (86400, PlayerPrefs.GetInt ("PNS_timer_prefs"));
		Assert.Equal (7, PlayerPrefsX.GetStringArray ("KnockoutDescription").Length);
		Assert.Equal (14, PlayerPrefsX.GetStringArray ("Hyderabad Heroes_PlayersTemp").Length);
		Assert.Equal (1, PlayerPrefs.GetInt ("JsonVersion"));
		Assert.Contains ("permissionPopup", game.Show ());
		// 1920x1080 at 480 dpi: a 4.59-inch phone; 427:240 is checked after 16:9 and wins.
		Assert.Equal (4.59, DeviceCheckScript.androidDevSize, 2);
		Assert.Equal (DeviceCheckScript.ScreenAspect.ASPECT_427_240, DeviceCheckScript.m_curAspectRatio);
		Assert.True (DeviceCheckScript.isAndroidPhone ());
		game.NoErrors ();
	}

	[Fact]
	public void TheTitleScreenTogglesSoundAsksBeforeQuittingAndSkipsTheTeaserOnReturn ()
	{
		Play game = new Play ();
		game.Do ("click IntroScript.Sound_Play_Stop");
		IntroScript intro = Play.Find<IntroScript> ();
		// One click turns sound off: the button shows the sound_off sprite, and the three sound
		// flags become false, 0 and 1.
		Assert.Same (intro.sound_off, intro.Sound_btn.image.sprite);
		Assert.False (GameConstants.soundsEnabled);
		Assert.Equal (0, GameConstants.soundStatus);
		Assert.Equal (1, CareerScript.SoundOFFInIntroScreen);
		// Escape on the title screen asks before quitting, and ExitNo closes the question without
		// quitting.
		game.Do ("key Escape");
		Assert.Contains ("exitPopup", game.Show ());
		game.Do ("click IntroScript.ExitNo");
		Assert.DoesNotContain ("exitPopup", game.Show ());
		// Escape from the menu goes back to the intro scene, which skips the teaser this time.
		game.Do ("wait 4\nclick IntroScript.StartGame\nwait 1\nclick _DailyRewardsScreen.close_daily_rewardScreen\nkey Escape\nwait 1");
		Assert.StartsWith ("scene: IntroScene", game.Show ());
		Assert.DoesNotContain ("vodaTeaser", game.Show ());
		game.Do ("key Escape\nclick IntroScript.ExitYes");
		Assert.True (Engine.QuitRequested);
		game.NoErrors ();
	}

	[Fact]
	public void OnlineTheInitConfigSetsAdsContestPrizesAndPromos ()
	{
		// A non-null prize name makes the init config show the prizes popup.
		StandIns.GameServer.PrizePopup = "Win a bat!";
		try {
			Play game = new Play (online: true);
			game.Do ("wait 1");
			// When online, these frequencies and contest strings come from the server's init
			// config.
			Assert.Equal (30f, GameConstants.InterstitFreq);
			Assert.Equal (2, GameConstants.InterstitFreq_Tour);
			Assert.Equal (2, GameConstants.InterstitFreq_superover);
			Assert.Equal (StandIns.GameServer.ContestUnlockString, GameConstants.VellevikContestUnlockString);
			Assert.Equal (StandIns.GameServer.ContestInGameString, GameConstants.VellevikContestInGameString);
			Assert.Equal (1, GameConstants.VellevikContestUnlockStatus);
			Assert.Contains ("prizesPopup", game.Show ());
			game.Do ("click IntroScript.StartGame\nwait 11\nclick MenuPromoScript.promoClick3");
			Assert.Equal ("http://www.moregames.example/also-play/3", Application.OpenedUrls.Last ());
			Assert.Equal (10, PlayerPrefsX.GetIntArray ("challenge_level_2_wicket").Length);
			Assert.Equal (14, PlayerPrefsX.GetIntArray ("India_SkillIndex").Length);
			// No prize named: no prize popup.
			StandIns.GameServer.PrizePopup = null;
			// Restart relaunches over the same saved prefs, so the missing prize name is the only
			// change.
			game.Restart ();
			game.Do ("wait 1");
			Assert.DoesNotContain ("prizesPopup", game.Show ());
			game.NoErrors ();
		} finally {
			StandIns.GameServer.PrizePopup = string.Empty;
		}
	}

	[Fact]
	public void ASecondLaunchReloadsTheDataOnlyWhenTheServerVersionIsHigher ()
	{
		Play game = new Play (online: true);
		game.Do ("click IntroScript.StartGame\nwait 11");
		// Deleting the key and relaunching with the same server version causes no reload, so the
		// key stays missing.
		PlayerPrefs.DeleteKey ("Store_values");
		game.Restart ();
		game.Do ("click IntroScript.StartGame\nwait 11");
		Assert.False (PlayerPrefs.HasKey ("Store_values"));
		Assert.Equal (2, PlayerPrefs.GetInt ("First Time Play"));
		// A higher server version triggers the reload. The shop data gives five items of 11 power
		// shots each, and these become Store_values.
		StandIns.GameServer.VersionOverride = 2;
		StandIns.GameServer.Data ["dynamic_shop"] = "{\"Shop\": [" + string.Join (",", Enumerable.Repeat ("{\"NoOfPowerShots\": 11}", 5)) + "]}";
		StandIns.GameServer.Data ["tourney_scores"] = "{\"Tournament\": []}";
		try {
			game.Restart ();
			game.Do ("click IntroScript.StartGame\nwait 11");
		} finally {
			StandIns.GameServer.VersionOverride = 0;
			StandIns.GameServer.Data.Remove ("dynamic_shop");
			StandIns.GameServer.Data.Remove ("tourney_scores");
		}
		Assert.Equal (2, PlayerPrefs.GetInt ("JsonVersion"));
		Assert.Equal (new[] { 11, 11, 11, 11, 11 }, PlayerPrefsX.GetIntArray ("Store_values"));
		// Empty tournament limits online: the bundled ones.
		Assert.Equal (new[] { 80, 95, 105, 120 }, PlayerPrefsX.GetIntArray ("Tournament_upperlimit"));
		game.NoErrors ();
	}

	[Fact]
	public void AnUpgradedSaveKeepsItsWonAndUnlockedTournaments ()
	{
		Play game = new Play ();
		// The old order: the slots now numbered 1, 4, 2 and 3; tournaments 1 and 2 won, 3 open.
		int[] old = { 2, -1, 2, 1 };
		for (int i = 0; i < 4; i++)
			PlayerPrefs.SetInt ("Tournament" + (i + 1) + " Unlocked", old [i]);
		game.Restart ();
		// Worked through: slot 1 takes old[0]=2, slot 2 takes old[2]=2, slot 3 takes old[3]=1 and
		// slot 4 takes old[1]=-1, giving 2, 2, 1, -1.
		Assert.Equal (new[] { 2, 2, 1, -1 }, new[] { 1, 2, 3, 4 }.Select (i => PlayerPrefs.GetInt ("Tournament" + i + " Unlocked")));
		game.NoErrors ();
	}

	[Fact]
	public void AnAllowedPermissionIsNotAskedAgainAndTheAccountsAskKeepsToItsFlag ()
	{
		Play game = new Play ();
		game.Do ("click IntroScript.StartGame\nwait 11\nclick MenuScreenScript.RequestPermission\nwait 1");
		// Granting the location permission closes its popup. The accounts request then shows its
		// own popup without setting the location flag.
		Assert.DoesNotContain ("permissionPopup", game.Show ());
		game.Do ("click MenuScreenScript.askForAccountsPermissionExplicit");
		Assert.Contains ("accountPermissionPopup", game.Show ());
		Assert.False (GameConstants.isShowingLocationPermission);
		game.Do ("click MenuScreenScript.RequestAccountsPermission\nwait 1");
		// After the accounts permission is granted and the game relaunched, neither popup comes
		// back.
		game.Restart ();
		game.Do ("click IntroScript.StartGame\nwait 11\nclick MenuScreenScript.askForAccountsPermissionExplicit");
		Assert.DoesNotContain ("permissionPopup", game.Show ());
		Assert.DoesNotContain ("accountPermissionPopup", game.Show ());
		game.NoErrors ();
	}
}
