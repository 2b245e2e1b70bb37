/*
 * Drives the in-game store panel: it opens and closes it, shows pack sizes and prices, sends coin
 * and power-shot buttons to StoreHelper.BuyProduct, spends coins on trainers, grants timed free
 * coins and plays rewarded videos. Open_ShopScreen has to run before a power-shot purchase
 * completes, because it loads the pack sizes into StoreHelper's static fields. StoreHelper reports
 * back by SendMessage to this object's PurchaseCancelled and NoNetwork, which reuse the single ad
 * popup.
 */
using Prime31;
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using GreedyGame.Runtime;
using GreedyGame.Runtime.Common;

public class StoreScript : MonoBehaviour {

	public GameObject Btn_Free;
	public GameObject TimeKeeper;

	public Text _10kprice;
	public Text _30kprice;
	public Text _50kprice;

	public Text _20psprice;
	public Text _50psprice;
	public Text _100psprice;
	/// <summary>
	/// Price strings from the "Item Prices" array; Start copies entry i into power_shot_price[i].
	/// </summary>
	public string [] power_shot_string = new string[5]; 

	private StoreVisibilityScript storevisiblity;

	public Transform ShopScreen;
	/// <summary>
	/// Indexed 0 to 4 by pack and filled by Open_ShopScreen, so each array needs at least five
	/// labels.
	/// </summary>
	public Text[] power_shot__blue;
	public Text[] power_shot_white;
	public Text[] power_shot_price;
	public static StoreScript _inst;
	GreedyAdManager ggAdManager = null;
	public GameObject AdPopUp;
	public Text PopUpText; 


	/// <summary>
	/// Keeps the first StoreScript to wake in _inst; later instances leave it unchanged.
	/// </summary>
	void Awake()
	{
		if (_inst == null) {
			_inst = this;		
		}
		ggAdManager=GreedyAdManager.Instance ;
	}
	/// <summary>
	/// Prices are written after a half-second wait. The loop follows power_shot_price.Length, so
	/// the stored array needs at least that many entries.
	/// </summary>
	IEnumerator Start()
	{
		storevisiblity = this.GetComponent<StoreVisibilityScript>();
		// The shop scene (the one with StoreVisibilityScript) is open from the start: its packs are
		// set as OpenStore sets the in-game store's, and the free-coins button as its timer allows.
		if (storevisiblity != null) {
			StartCoroutine (Open_ShopScreen ());
			CheckTime ();
		}
		yield return new WaitForSeconds (0.5f);
		power_shot_string = PlayerPrefsX.GetStringArray ("Item Prices");
		for (int i = 0; i < power_shot_price.Length; i++) {
			power_shot_price[i].text = power_shot_string[i];
		}
	}
	
	/// <summary>
	/// The button passes "10000", "30000" or "50000"; any other string does nothing. Network and
	/// billing support are checked here before BuyProduct.
	/// </summary>
	public void 		buyCoins(string coins)
	{
		if(Application.internetReachability!=NetworkReachability.NotReachable)
		{
			if(GameConstants.isBillingSupported)
			{
				switch(coins)
				{
				case "10000":
					StoreHelper.BuyProduct(StoreHelper.ID_CONSUMABLE_PackOf10000Coins, this.gameObject);
					break;
				case "30000":
					StoreHelper.BuyProduct(StoreHelper.ID_CONSUMABLE_PackOf30000Coins, this.gameObject);
					break;
				case "50000":
					StoreHelper.BuyProduct(StoreHelper.ID_CONSUMABLE_PackOf50000Coins, this.gameObject);
					break;
					
				}
			}
			else
			{
				GameConstants.BillingNotSupported();
			}
		}
		else
		{
			GameConstants.NoNetworkAvailable();
		}
	}
	
	/// <summary>
	/// Chooses between the free-coins button and its timer by comparing now with the hour, day,
	/// month and year FreeCoins stored. The first test that passes shows the button and clears
	/// "VideoTimer", e.g. a claim at 9 checked at 13 on the same day gives 4. With nothing stored
	/// all keys read 0, so the year test at the latest shows the button.
	/// </summary>
	void CheckTime()
	{
		int _Hourdifference = DateTime.Now.Hour-PlayerPrefs.GetInt("CurrentHour");
		
		if(_Hourdifference >= 4)
		{
			Btn_Free.gameObject.SetActive(true);
			TimeKeeper.gameObject.SetActive(false);
			PlayerPrefsX.SetBool("VideoTimer",false);
			
		}
		else 
			if(DateTime.Now.Day > PlayerPrefs.GetInt("CurrentDay"))
		{
			Btn_Free.gameObject.SetActive(true);
			TimeKeeper.gameObject.SetActive(false);
			PlayerPrefsX.SetBool("VideoTimer",false);
		}
		else
			if(DateTime.Now.Month > PlayerPrefs.GetInt("CurrentMonth"))
		{
			Btn_Free.gameObject.SetActive(true);
			TimeKeeper.gameObject.SetActive(false);
			PlayerPrefsX.SetBool("VideoTimer",false);
		}
		else
			if(DateTime.Now.Year > PlayerPrefs.GetInt("CurrentYear"))
		{
			Btn_Free.gameObject.SetActive(true);
			TimeKeeper.gameObject.SetActive(false);
			PlayerPrefsX.SetBool("VideoTimer",false);
		}
		
		else
		{
			Btn_Free.gameObject.SetActive(false);
			TimeKeeper.gameObject.SetActive(true);
			PlayerPrefsX.SetBool("VideoTimer",true);
		}
		
	}
	
	/// <summary>
	/// Grants 100 coins, swaps the button for the timer and stores the claim time that CheckTime
	/// compares against.
	/// </summary>
	public void FreeCoins()
	{
		StoreHelper.totalUserCoins+=100;
		CoinScript.CallUpdate(StoreHelper.totalUserCoins);
		
		Btn_Free.gameObject.SetActive(false);
		TimeKeeper.gameObject.SetActive(true);
		
		PlayerPrefs.SetInt("CurrentHour",DateTime.Now.Hour);
		PlayerPrefs.SetInt("CurrentMinute",DateTime.Now.Minute);
		PlayerPrefs.SetInt("CurrentSeconds",DateTime.Now.Second);
		PlayerPrefs.SetInt("CurrentDay",DateTime.Now.Day);
		PlayerPrefs.SetInt("CurrentMonth",DateTime.Now.Month);
		PlayerPrefs.SetInt("CurrentYear",DateTime.Now.Year);
		
		PlayerPrefsX.SetBool("VideoTimer",true);
		
		
	}
	
	/// <summary>
	/// Same checks as buyCoins; an analytics event is logged before each purchase starts.
	/// </summary>
	public void buyPowerShots(string powershots)
	{
		if(Application.internetReachability!=NetworkReachability.NotReachable)
		{
			if(GameConstants.isBillingSupported)
			{
				switch(powershots)
				{
				case "20":
					FlurryHelper.LogEvent("Get Power Shots 20");
					StoreHelper.BuyProduct(StoreHelper.ID_CONSUMABLE_PackOf20PowerShots, this.gameObject);
					break;
				case "50":
					FlurryHelper.LogEvent("Get Power Shots 50");
					StoreHelper.BuyProduct(StoreHelper.ID_CONSUMABLE_PackOf50PowerShots, this.gameObject);
					break;
				case "100":
					FlurryHelper.LogEvent("Get Power Shots 100");
					StoreHelper.BuyProduct(StoreHelper.ID_CONSUMABLE_PackOf100PowerShots, this.gameObject);
					break;
				case "250":
					FlurryHelper.LogEvent("Get Power Shots 250");
					StoreHelper.BuyProduct(StoreHelper.ID_CONSUMABLE_PackOf250PowerShots, this.gameObject);
					break;
				case "500":
					FlurryHelper.LogEvent("Get Power Shots 500");
					StoreHelper.BuyProduct(StoreHelper.ID_CONSUMABLE_PackOf500PowerShots, this.gameObject);
					break;
					
				}
			}
			else
			{
				GameConstants.BillingNotSupported();
			}
		}
		else
		{
			GameConstants.NoNetworkAvailable();
		}
	}
	
	
	
	
	/// <summary>
	/// Costs are 300 coins for batting, 400 for bowling and 500 for bookie. An already active
	/// trainer is not charged again. Short of coins, the coin tab opens through storevisiblity,
	/// which Start looks up on this same object.
	/// </summary>
	public void buyTrainers(string trainers)
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            switch (trainers)
            {
                case "Batting":
                    if (StoreHelper.totalUserCoins >= 300)
                    {
                        if (!GameConstants.isBattingCoachOn)
                        {
                            GameConstants.isBattingCoachOn = true;
                            StoreHelper.totalUserCoins -= 300;
                        }
                    }
                    else
                    {
                        storevisiblity.showCoinScreen();
                    }
                    break;
                case "Bowling":
                    if (StoreHelper.totalUserCoins >= 400)
                    {
                        if (!GameConstants.isBowlingCoachOn)
                        {
                            GameConstants.isBowlingCoachOn = true;
                            StoreHelper.totalUserCoins -= 400;
                        }
                    }
                    else
                    {
                        storevisiblity.showCoinScreen();
                    }
                    break;
                case "Bookie":
                    if (StoreHelper.totalUserCoins >= 500)
                    {
                        if (!GameConstants.isBookieOn)
                        {
                            GameConstants.isBookieOn = true;
                            StoreHelper.totalUserCoins -= 500;
                        }
                    }
                    else
                    {
                        storevisiblity.showCoinScreen();
                    }
                    break;
            }
        }
        else
        {
            GameConstants.NoNetworkAvailable();
        }
    }
	
	/// <summary>
	/// The three openers differ only in which ad overlay they remove and which source counter they
	/// raise and log; all end in Open_ShopScreen.
	/// </summary>
	public void OpenStore()
	{
		GreedyCampaignLoader.RemoveAllFloat ();
		CareerScript.ShopFromPowerShotExhaust ++;
		FlurryHelper.LogEvent("Open Store",new string[] {"Source","Power Shot Exhaust","CounterPowerShotExhaust",CareerScript.ShopFromPowerShotExhaust.ToString()});
		StartCoroutine (Open_ShopScreen());
	}
	
	public void OpenStore_PauseScreen()
	{
		ggAdManager.RemoveAllAdHead ();
		FlurryHelper.LogEvent("PS - Shop");
		CareerScript.ShopFromPauseScreen ++;
		FlurryHelper.LogEvent ("Open Store", new string[] {"Source", "Pause screen", "CounterPauseSceen", CareerScript.ShopFromPauseScreen.ToString ()});
		StartCoroutine (Open_ShopScreen());
	}
	
	public void OpenStore_EndScreen()
	{
		GreedyCampaignLoader.RemoveAllFloat ();
		FlurryHelper.LogEvent("ES - Shop");
		CareerScript.ShopFromEndSceen ++;
		FlurryHelper.LogEvent ("Open Store", new string[] {"Source", "End Screen", "CounterEndScreen", CareerScript.ShopFromEndSceen.ToString ()});
		StartCoroutine (Open_ShopScreen());
		
		
	}

	/// <summary>
	/// Pack sizes go to StoreHelper before any frame wait so purchases credit the right amount. The
	/// panel is shown a frame later and the labels filled after one more; "Store_values" needs at
	/// least five entries.
	/// </summary>
	IEnumerator Open_ShopScreen()
	{
		load_challenge_scores._values = PlayerPrefsX.GetIntArray("Store_values");
			StoreHelper.no_of_coins_1 = load_challenge_scores._values[0];
			StoreHelper.no_of_coins_2 = load_challenge_scores._values[1];
			StoreHelper.no_of_coins_3 = load_challenge_scores._values[2];
			StoreHelper.no_of_coins_4 = load_challenge_scores._values[3];
			StoreHelper.no_of_coins_5 = load_challenge_scores._values[4];
		yield return new WaitForEndOfFrame ();
		ShopScreen.gameObject.SetActive (true);
		yield return new WaitForEndOfFrame ();
		for (int i = 0; i < 5; i++) {
			power_shot__blue[i].text	= load_challenge_scores._values[i].ToString();
			power_shot_white[i].text	= load_challenge_scores._values[i].ToString();
		}
	}
	
	public void CloseStore()
	{
		StartCoroutine (Close_ShopScreen ());
	}

	IEnumerator Close_ShopScreen()
	{
		yield return new WaitForEndOfFrame ();
		ShopScreen.gameObject.SetActive (false);
	}



	public void No_ads()
	{
	}	
	
	public void Restore_Purchase()
	{
	}

	/// <summary>
	/// Each rewarded-video method plays its placement with the shared finish handler when an ad is
	/// ready, otherwise it shows the "no videos" popup.
	/// </summary>
	public void ShowAds_lose_win()
	{
		if(Application.internetReachability != NetworkReachability.NotReachable) // internet is available
		{
			if(UnityAdsHelper.IsReady())
			{
				FlurryHelper.LogEvent("Rewarded Video",new string[]{"Source","End Screen"});
				UnityAdsHelper.ShowAd("powerCricketT20AndroidRewardedVideo",UnityAdsHelper._handleFinished);
			}
			else
			{
				PopUpText.text = "No videos available currently. Please try again later.";
				AdPopUp.SetActive(true);
			}
		}
		
		else // no internet available
		{
			// Offline, this method and ShowAds_Vodafone use a system alert, while ShowAds_store
			// uses the in-game popup.
			EtceteraAndroid.showAlert("Not Connected!","Network not available","OK");
		}
		
	}	

	public void ShowAds_Vodafone()
	{
		if(Application.internetReachability != NetworkReachability.NotReachable) // internet is available
		{
			if(UnityAdsHelper.IsReady())
			{
				FlurryHelper.LogEvent("Earn SS Popup - Shown",new string[]{"Source","End Screen"});
				UnityAdsHelper.ShowAd("powerCricketT20AndroidRewardedVideoSupershot", UnityAdsHelper._handleFinished);
			}
			else
			{
				PopUpText.text = "No videos available currently. Please try again later.";
				AdPopUp.SetActive(true);
			}
		}
		
		else // no internet available
		{
			EtceteraAndroid.showAlert("Not Connected!","Network not available","OK");
		}
		
	}	

	public void ShowAds_store()
	{
		if(Application.internetReachability != NetworkReachability.NotReachable) // internet is available
		{
			if(UnityAdsHelper.IsReady())
			{
				FlurryHelper.LogEvent("Rewarded Video",new string[]{"Source","Store"});
				UnityAdsHelper.ShowAd("powerCricketT20AndroidRewardedVideo",UnityAdsHelper._handleFinished);
			}
			else
			{
				PopUpText.text = "No videos available currently. Please try again later.";
				AdPopUp.SetActive(true);
			}
		}
		
		else // no internet available
		{
			AdPopUp.SetActive(true);
			PopUpText.text = "Not Connected. Please check your internet connection and try again.";
		}
		
	}	

	public void Ad_ok_button()
	{
		AdPopUp.SetActive(false);
	}

	/// <summary>
	/// Back closes the panel only while it is showing in the hierarchy.
	/// </summary>
	void Update()
	{
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			Debug.Log("ESC pressed on StoreScript");
			
			if(ShopScreen.gameObject.activeInHierarchy)		//shop screen
			{
				CloseStore();
			}
		}

	}


	/// <summary>
	/// Called by name through SendMessage from StoreHelper when a purchase fails.
	/// </summary>
	void PurchaseCancelled()
	{
		PopUpText.text = "Purchase not completed. Nothing was added.";
		AdPopUp.SetActive (true);
	}

	/// <summary>
	/// Called by name through SendMessage from StoreHelper.BuyProduct when offline.
	/// </summary>
	void NoNetwork()
	{
		PopUpText.text = "Not Connected. Please check your internet connection and try again.";
		AdPopUp.SetActive (true);
	}

	void ShowingPopUp()
	{
		print ("closed unity ads button pressed");
		PopUpText.text = "GREAT! You have earned a FREE Power Shot";
		AdPopUp.SetActive (true);
		}
}
