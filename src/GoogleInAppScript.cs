/*
 * Initializes Google Play in-app billing once per launch, skipped when
 * GameConstants.isIntroStarted is set, and records in GameConstants.isBillingSupported whether
 * billing is available. When billing is supported, it queries five product IDs.
 * queryInventorySucceededEvent then matches each returned SKU to a fixed slot of itemPrices by
 * product ID, fills any slot still null or "0" with a hardcoded rupee price, and saves the array
 * under the PlayerPrefs key "Item Prices".
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using Prime31;
using GreedyGame.Commons;
public class GoogleInAppScript : MonoBehaviour
{
	/// <summary>
	/// Slot order follows the product-ID order in billingSupportedEvent: index 0 is the
	/// 20-powershot pack and index 4 is the 500-powershot pack.
	/// </summary>
	public string [] itemPrices=new string[5];
	
	// Use this for initialization
	void Start ()
	{
		// Init and the event subscriptions happen only while isIntroStarted is false; otherwise
		// this instance never attaches its billing handlers.
		if (!GameConstants.isIntroStarted) {
			string PublicKey = "<<public key>>";
			GoogleIAB.init (PublicKey);

			// Listen for the billingSupportedEvent so we know we can start querying inventory and consuming purchases
			GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
			GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
		}
	}

	void billingSupportedEvent()
	{
		GameConstants.isBillingSupported = true;
		Debug.Log( "billingSupportedEvent" );

		// grab the inventory which will call the queryInventorySucceededEvent
		var skus = new string[]{ "com.ralnovan.powercrickett20.20powershot", "com.ralnovan.powercrickett20.50powershot", "com.ralnovan.powercrickett20.100powershot", "com.ralnovan.powercrickett20.250powershot","com.ralnovan.powercrickett20.500powershotnew"};
		// Results arrive through queryInventorySucceededEvent or queryInventoryFailedEvent, which
		// are subscribed just below.
		GoogleIAB.queryInventory(skus);
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
	}

	void billingNotSupportedEvent( string error )
	{
		GameConstants.isBillingSupported = false;
		Debug.Log( "billingNotSupportedEvent: " + error );
	}

	private void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Prime31.Utils.logObject( skus );

		// The loop is bounded by both 5 and skus.Count, so a shorter list is read fully and SKUs
		// past the fifth are ignored. Slots are matched by productId, not by position, so the
		// order the store returns them in does not matter.
		for (int i = 0; i < 5 && i < skus.Count; i++) {
			if(skus.ElementAt(i).productId=="com.ralnovan.powercrickett20.20powershot"){
				itemPrices[0]=skus.ElementAt(i).price;
				Debug.Log("PRICES 1 IN RS"+skus.ElementAt(i).price+skus.ElementAt(i).description);
		
			}
			if(skus.ElementAt(i).productId=="com.ralnovan.powercrickett20.50powershot"){
				itemPrices[1]=skus.ElementAt(i).price;
				Debug.Log("PRICES 2 IN RS"+skus.ElementAt(i).price+skus.ElementAt(i).description);
				
			}
			if(skus.ElementAt(i).productId=="com.ralnovan.powercrickett20.100powershot"){
				itemPrices[2]=skus.ElementAt(i).price;
				Debug.Log("PRICES 3 IN RS"+skus.ElementAt(i).price+skus.ElementAt(i).description);
					
			}
			if(skus.ElementAt(i).productId=="com.ralnovan.powercrickett20.250powershot"){
				itemPrices[3]=skus.ElementAt(i).price;
				Debug.Log("PRICES 4 IN RS"+skus.ElementAt(i).price+skus.ElementAt(i).description);
				
			}
			if(skus.ElementAt(i).productId=="com.ralnovan.powercrickett20.500powershotnew"){
				itemPrices[4]=skus.ElementAt(i).price;
				Debug.Log("PRICES  5  IN RS"+skus.ElementAt(i).price+skus.ElementAt(i).description);
				
			}



		}
		// This first save stores the raw store prices, including null for any product the store
		// did not return.
		PlayerPrefsX.SetStringArray ("Item Prices", itemPrices);

		for (int j = 0; j < itemPrices.Length; j++) {
			print("items : "+itemPrices[j]);
		}
		// Slots still null or "0" get a hardcoded rupee price. For example, if only the first two
		// products come back, slots 2 to 4 become Rs 90, Rs 266.29 and Rs 397.29.
		if(itemPrices[0]=="0" ||itemPrices[0]==null)
		{
			itemPrices[0]="Rs 20";
		}
		if(itemPrices[1]=="0" ||itemPrices[1]==null)
		{
			itemPrices[1]="Rs 40";
		}
		if(itemPrices[2]=="0" ||itemPrices[2]==null)
		{
			itemPrices[2]="Rs 90";
		}
		if(itemPrices[3]=="0" ||itemPrices[3]==null)
		{
			itemPrices[3]="Rs 266.29";
		}
		if(itemPrices[4]=="0" ||itemPrices[4]==null)
		{
			itemPrices[4]="Rs 397.29";
		}

		// This second save overwrites the first, so the key ends up holding the fallback-filled
		// array.
		PlayerPrefsX.SetStringArray ("Item Prices", itemPrices);
	}

	//if queryInventory fails, well, fail
	private void queryInventoryFailedEvent( string error )
	{
		Debug.Log( "queryInventoryFailedEvent: " + error );
	}

}
