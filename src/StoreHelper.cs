/*
 * Sells coin and power-shot packs through the Google billing plugin and keeps the player's coin,
 * power-shot and a third shot balance in PlayerPrefs. BuyProduct records the GameObject to notify,
 * starts the purchase and subscribes the static purchase handlers. On success ProcessPurchase
 * credits the pack, the on-screen counters are refreshed, the product is consumed and the consume
 * handlers are subscribed; each handler detaches its own pair when it runs. Power-shot pack sizes
 * come from the static no_of_coins_1..5 fields, which StoreScript fills before the store opens.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class StoreHelper : MonoBehaviour{

	#region SkuProduct Ids

		/// <summary>
		/// Product IDs passed to the billing plugin; ProcessPurchase switches on these exact
		/// strings, so editing one changes which purchase it credits.
		/// </summary>
		public const string ID_CONSUMABLE_PackOf10000Coins = "com.ralnovan.wccc.10000coins";
		public const string ID_CONSUMABLE_PackOf30000Coins = "com.ralnovan.wccc.30000coins";
		public const string ID_CONSUMABLE_PackOf50000Coins = "com.ralnovan.wccc.50000coins";
		
		public const string ID_CONSUMABLE_PackOf20PowerShots = "com.ralnovan.powercrickett20.20powershot";
		public const string ID_CONSUMABLE_PackOf50PowerShots = "com.ralnovan.powercrickett20.50powershot";
		public const string ID_CONSUMABLE_PackOf100PowerShots = "com.ralnovan.powercrickett20.100powershot";
		public const string ID_CONSUMABLE_PackOf250PowerShots = "com.ralnovan.powercrickett20.250powershot";
		public const string ID_CONSUMABLE_PackOf500PowerShots = "com.ralnovan.powercrickett20.500powershotnew";
		
		#endregion
	/// <summary>
	/// Receives "PurchaseCancelled" or "NoNetwork" through SendMessage; each BuyProduct call
	/// overwrites it, so only the latest caller hears back.
	/// </summary>
	public static GameObject callbackGO;
	public static bool isRestoring = false;
	/// <summary>
	/// Power-shot counts credited for the 20, 50, 100, 250 and 500 packs, in that order; they stay
	/// 0 until StoreScript.Open_ShopScreen loads them from the "Store_values" array.
	/// </summary>
	public static int no_of_coins_1;
	public static int no_of_coins_2;
	public static int no_of_coins_3;
	public static int no_of_coins_4;
	public static int no_of_coins_5;
	private static bool updateCoins;
	
	IEnumerator Start () 
	{
		yield return new WaitForSeconds(1);
	}
	
	#region PropertiesWithPrefs_Methods

		/// <summary>
		/// Coin balance stored under "totalUserCoins", read as 0 when never set. The setter writes,
		/// clamps a negative result to 0 and saves, e.g. 120 coins minus 300 stores 0.
		/// </summary>
		public static int totalUserCoins
		{
			get 
			{
				return PlayerPrefs.GetInt("totalUserCoins");
			}
			
			set
			{
				PlayerPrefs.SetInt("totalUserCoins", value);
				if(PlayerPrefs.GetInt("totalUserCoins") < 0)
				{
					PlayerPrefs.SetInt("totalUserCoins",0);
				}
				PlayerPrefs.Save();
			}
		}
		 
		/// <summary>
		/// Power-shot balance stored under "PowerShotbalance", read as 0 when absent; the setter
		/// saves the value as given, without clamping.
		/// </summary>
		public static int totalPowerShots
		{
			get
			{
				return PlayerPrefs.GetInt("PowerShotbalance");
			}
			
			set 
			{
				PlayerPrefs.SetInt("PowerShotbalance", value);
				PlayerPrefs.Save();
			}
			
		}

		/// <summary>
		/// Reads 50 when the key has never been written.
		/// </summary>
		public static int totalVodaShots
		{
			get
			{
				return PlayerPrefs.GetInt("totalVodaShots", 50);
			}
			
			set 
			{
				PlayerPrefs.SetInt("totalVodaShots", value);
				PlayerPrefs.Save();
			}
			
		}
		#endregion
		/// <summary>
		/// With no network it skips billing and sends "NoNetwork" to goToNotify, which must then be
		/// non-null because callbackGO is dereferenced.
		/// </summary>
		public static void BuyProduct( string id, GameObject goToNotify = null) {
		isRestoring = false;
		callbackGO = goToNotify;
		if (Application.internetReachability != NetworkReachability.NotReachable)
		{
			Prime31.GoogleIAB.purchaseProduct(id);
			Prime31.GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
			Prime31.GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		}
		else
		{
			callbackGO.SendMessage("NoNetwork");
			GameConstants.NoNetworkAvailable();
		}
	}
	/// <summary>
	/// Credits first and then consumes the product, so the same consumable can be bought again; the
	/// purchase handlers are detached last so they run for this purchase only.
	/// </summary>
	static void purchaseSucceededEvent(Prime31.GooglePurchase purchase)
	{
		ProcessPurchase(purchase.productId);
		
		updateCoins = true;
		
		CoinScript.CallUpdate(totalUserCoins);
		PowerShotScript.CallUpdate(totalPowerShots);
		
		// Call to the GoogleIAB class
		Prime31.GoogleIAB.consumeProduct (purchase.productId);
		
		Prime31.GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
		Prime31.GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
		
		Debug.Log(string.Concat("purchaseSucceededEvent: ", purchase, purchase.productId));
		Prime31.GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		Prime31.GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
	}
	
	/// <summary>
	/// Both consume handlers detach the pair whichever result arrives, and only log.
	/// </summary>
	static void consumePurchaseSucceededEvent (Prime31.GooglePurchase purchase)
	{
		Prime31.GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
		Prime31.GoogleIABManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
		Debug.Log("consumePurchaseSucceededEvent: " + purchase);
	}
	
	static void consumePurchaseFailedEvent (string error)
	{
		Prime31.GoogleIABManager.consumePurchaseSucceededEvent -= consumePurchaseSucceededEvent;
		Prime31.GoogleIABManager.consumePurchaseFailedEvent -= consumePurchaseFailedEvent;
		Debug.Log("consumePurchaseFailedEvent: " + error);
	}
	
	/// <summary>
	/// Nothing is credited; the caller shows its cancelled message and the purchase handlers are
	/// detached.
	/// </summary>
	static void purchaseFailedEvent(string error, int response)
	{
		Debug.Log("purchaseFailedEvent: " + error);
		callbackGO.SendMessage("PurchaseCancelled");
		Prime31.GoogleIABManager.purchaseSucceededEvent -= purchaseSucceededEvent;
		Prime31.GoogleIABManager.purchaseFailedEvent -= purchaseFailedEvent;
	}
	
	/// <summary>
	/// Unknown IDs match no case and change nothing. Power-shot packs add the matching
	/// no_of_coins_N and log the new balance with the price at the same index of "Item Prices",
	/// e.g. the 50 pack uses index 1.
	/// </summary>
	public static void ProcessPurchase(string productIdentifier)
	{
		string[] price_Servers_array = PlayerPrefsX.GetStringArray("Item Prices");
		switch(productIdentifier)
		{
		case ID_CONSUMABLE_PackOf10000Coins:
		{
			// Adding through the property clamps and saves, e.g. 2,500 coins become 12,500.
			totalUserCoins+=10000;
			CoinScript.CallUpdate(totalUserCoins);
			updateCoins = true;
			break;
		}
		
		case ID_CONSUMABLE_PackOf30000Coins:
		{
			totalUserCoins+=30000;
			CoinScript.CallUpdate(totalUserCoins);
			updateCoins = true;
			break;
		}
		
		case ID_CONSUMABLE_PackOf50000Coins:
		{
			totalUserCoins+=50000;
			CoinScript.CallUpdate(totalUserCoins);
			updateCoins = true;
			break;
		}
		//power shots stores
		case ID_CONSUMABLE_PackOf20PowerShots:
		{
			totalPowerShots += no_of_coins_1;
			PowerShotScript.CallUpdate(totalPowerShots);
			Debug.Log("No_Of_Coins: "+no_of_coins_1);
			FlurryHelper.LogEvent("Buy Power Shots 20",new string[]{"Count of Power Shots & Price",totalPowerShots.ToString()+" & "+price_Servers_array[0]});
			break;
		}
		
		case ID_CONSUMABLE_PackOf50PowerShots:
		{
			totalPowerShots += no_of_coins_2;
			PowerShotScript.CallUpdate(totalPowerShots);
			FlurryHelper.LogEvent("Buy Power Shots 50",new string[]{"Count of Power Shots & Price",totalPowerShots.ToString()+" & "+price_Servers_array[1]});
			break;
		}
		
		case ID_CONSUMABLE_PackOf100PowerShots:
		{
			totalPowerShots += no_of_coins_3;
			PowerShotScript.CallUpdate(totalPowerShots);
			FlurryHelper.LogEvent("Buy Power Shots 100",new string[]{"Count of Power Shots & Price",totalPowerShots.ToString()+" & "+price_Servers_array[2]});
			break;
		}
		
		case ID_CONSUMABLE_PackOf250PowerShots:
		{
			totalPowerShots += no_of_coins_4;
			PowerShotScript.CallUpdate(totalPowerShots);
			FlurryHelper.LogEvent("Buy Power Shots 250",new string[]{"Count of Power Shots & Price",totalPowerShots.ToString()+" & "+price_Servers_array[3]});
			break;
		}
		
		case ID_CONSUMABLE_PackOf500PowerShots:
		{
			totalPowerShots += no_of_coins_5;
			PowerShotScript.CallUpdate(totalPowerShots);
			FlurryHelper.LogEvent("Buy Power Shots 500",new string[]{"Count of Power Shots & Price",totalPowerShots.ToString()+" & "+price_Servers_array[4]});
			break;
		}
		}
	}

	void update() 
	{

	}
}
