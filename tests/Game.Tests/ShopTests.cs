/*
 * Buys from the shop in an online game and checks the stored totals, the popups and the coach
 * flags. Shop launches a game, starts it and opens the shop on the named tab. The tests set
 * GoogleIAB.payNextPurchase before a purchase that is meant to be paid. Without it, the purchase
 * is reported as not completed and nothing is added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class ShopTests
{
	static Play Shop (string screen)
	{
		Play game = new Play (online: true);
		game.Do ("click IntroScript.StartGame\nwait 3\nclick MenuScreenScript.loadShop " + screen + "\nwait 1");
		return game;
	}

	[Fact]
	public void TheShopAnswersAPackUnpaidAndSellsATrainerForCoins ()
	{
		Play game = Shop ("PowerShotsScreen");
		StoreVisibilityScript shop = Play.Find<StoreVisibilityScript> ();
		StoreScript store = Play.Find<StoreScript> ();
		Assert.True (shop.powershotScreen.activeSelf && shop.tab2Object.activeSelf);
		Assert.False (shop.coinScreen.activeSelf);
		int shots = StoreHelper.totalPowerShots;
		// No payment flag is set, so the total stays the same and the not-completed popup shows.
		game.Do ("click StoreScript.buyPowerShots 20\nwait 1");
		Assert.Equal (shots, StoreHelper.totalPowerShots);
		Assert.True (store.AdPopUp.activeSelf);
		Assert.Equal ("Purchase not completed. Nothing was added.", store.PopUpText.text);
		StoreHelper.totalUserCoins = 350;
		// With 350 coins, two batting clicks leave 50 and switch the batting coach on.
		game.Do ("click StoreScript.Ad_ok_button\nclick StoreScript.buyTrainers Batting\nclick StoreScript.buyTrainers Batting");
		Assert.Equal (50, StoreHelper.totalUserCoins);
		Assert.True (GameConstants.isBattingCoachOn);
		game.Do ("click StoreScript.buyTrainers Bowling");
		// With 50 coins the bowling trainer is not bought, and the coin tab opens instead.
		Assert.True (shop.coinScreen.activeSelf);
		Assert.False (GameConstants.isBowlingCoachOn);
		game.Do ("key Escape");
		Assert.Null (GameObject.Find ("ShopScene"));
		// After Escape closes the shop, the menu coin display shows the new balance.
		Assert.Equal ("50", GameObject.Find ("CoinScript").GetComponent<CoinScript> ().coinsText.text);
		game.NoErrors ();
	}

	[Fact]
	public void APaidPackIsAddedOnceAndConsumed ()
	{
		Play game = Shop ("CoinsScreen");
		List<string> log = new List<string> ();
		Debug.Logged += log.Add;
		// pack is the first stored pack size, the amount that one paid power shot pack adds.
		int shots = StoreHelper.totalPowerShots, pack = PlayerPrefsX.GetIntArray ("Store_values") [0];
		Prime31.GoogleIAB.payNextPurchase = true;
		game.Do ("click StoreScript.buyPowerShots 20\nwait 1");
		Assert.Equal (shots + pack, StoreHelper.totalPowerShots);
		Assert.Contains (log, l => l.StartsWith ("consumePurchaseSucceededEvent"));
		Prime31.GoogleIAB.payNextPurchase = true;
		// The flag covers one purchase, so only one of the two coin clicks pays and the balance
		// ends at 10000.
		game.Do ("click StoreScript.buyCoins 10000\nwait 1\nclick StoreScript.buyCoins 10000\nwait 1");
		Assert.Equal ((10000, shots + pack), (StoreHelper.totalUserCoins, StoreHelper.totalPowerShots));
		Assert.Equal ("10000", Play.Find<CoinScript> ().coinsText.text);
		game.NoErrors ();
	}

	[Fact]
	public void FreeCoinsAddAHundredAndWaitForTheirTimerAndNoVideoIsTold ()
	{
		Play game = Shop ("CoinsScreen");
		Assert.True (Play.Find<StoreScript> ().Btn_Free.activeSelf);
		// Reopening the shop after taking free coins shows the timer in place of the button.
		game.Do ("click StoreScript.FreeCoins\nclick StoreVisibilityScript.DestroyShop\nclick MenuScreenScript.loadShop CoinsScreen\nwait 1");
		Assert.Equal (100, StoreHelper.totalUserCoins);
		StoreScript store = Play.Find<StoreScript> ();
		Assert.False (store.Btn_Free.activeSelf);
		Assert.True (store.TimeKeeper.activeSelf);
		// Setting the stored day to yesterday's day of the month makes the free coins available
		// again.
		PlayerPrefs.SetInt ("CurrentDay", DateTime.Now.Day - 1);
		game.Do ("click StoreVisibilityScript.DestroyShop\nclick MenuScreenScript.loadShop CoinsScreen\nwait 1\nclick StoreScript.ShowAds_store");
		store = Play.Find<StoreScript> ();
		Assert.True (store.Btn_Free.activeSelf);
		// With no video to show, the ad click leaves this message.
		Assert.Equal ("No videos available currently. Please try again later.", store.PopUpText.text);
		game.NoErrors ();
	}
}
