/*
 * Checks the daily reward cycle across simulated days. NextDay writes yesterday's date into the
 * stored claim day and relaunches, so the game sees a new day without waiting. Claims are made
 * through the claim button and checked in the screen dump and in the stored power shot total.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class DailyRewardsTests
{
	// The app is started again the next day: the stored claim day moves a day back.
	static void NextDay (Play game)
	{
		// Stored as yyyy-MM-dd for today minus one day, so a claim made today reads as
		// yesterday's.
		PlayerPrefs.SetString ("DailyRewardDay", DateTime.Now.AddDays (-1).ToString ("yyyy-MM-dd"));
		game.Restart ();
		game.Do ("click IntroScript.StartGame\nwait 1");
	}

	[Fact]
	public void DayOneIsClaimedOnceADayAndTheNextDayOffersDayTwo ()
	{
		Play game = new Play ();
		game.Do ("click IntroScript.StartGame\nwait 1");
		// The indented entry shows that the day-one button is present on a fresh device.
		Assert.Contains ("    ClaimButton[0]", game.Show ());
		game.Do ("click _DailyRewardsScreen.Claim_button 1\nwait 1");
		Assert.Equal (26, StoreHelper.totalPowerShots);
		Assert.Contains ("powerShotsText: \"26\"", game.Show ());
		Assert.DoesNotContain ("Daily_reward_screen", game.Show ());
		game.Restart ();
		game.Do ("click IntroScript.StartGame\nwait 1");
		// Relaunching on the same day shows no reward screen, because today is already claimed.
		Assert.DoesNotContain ("Daily_reward_screen", game.Show ());
		NextDay (game);
		string screen = game.Show ();
		Assert.Contains ("    ClaimButton[1]", screen);
		Assert.DoesNotContain ("ClaimButton[0]", screen);
		Assert.Contains ("Locked_text[0]: \"COLLECTED\"", screen);
		Assert.True (Play.Find<_DailyRewardsScreen> ().Green_check [0].activeSelf);
		game.Do ("key Escape");
		Assert.DoesNotContain ("Daily_reward_screen", game.Show ());
		game.NoErrors ();
	}

	[Fact]
	public void AfterDayFiveTheCycleStartsAgainAtDayOne ()
	{
		Play game = new Play ();
		game.Do ("click IntroScript.StartGame\nwait 1");
		foreach (int reward in new[] { 1, 3, 5, 7 }) {
			game.Do ("click _DailyRewardsScreen.Claim_button " + reward + "\nwait 1");
			NextDay (game);
		}
		Assert.Contains ("    ClaimButton[4]", game.Show ());
		game.Do ("click _DailyRewardsScreen.Claim_button 9\nwait 1");
		// The fifth claim leaves 50 power shots and the cycle counter back at 0, so the next day
		// offers day one again with nothing marked collected.
		Assert.Equal (25 + 25, StoreHelper.totalPowerShots);
		Assert.Equal (0, PlayerPrefs.GetInt ("setDayCycle"));
		NextDay (game);
		Assert.Contains ("    ClaimButton[0]", game.Show ());
		Assert.DoesNotContain ("COLLECTED", game.Show ());
		game.NoErrors ();
	}
}
