// Stand-in for the Prime31 Google In-App Billing plug-in: billing is supported, the store has no
// catalogue here (asked SKUs come back with price "0"), and a purchase answers unpaid unless a test sets
// GoogleIAB.payNextPurchase. Answers come on a later frame through GoogleIABManager's events.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
	public class GooglePurchase
	{
		/// <summary>
		/// Only three of the real class's fields are present; there is no developer payload,
		/// purchase time or signature.
		/// </summary>
		public string productId, orderId, purchaseToken;
		public override string ToString () { return "<GooglePurchase> productId: " + productId + ", orderId: " + orderId; }
	}

	public class GoogleSkuInfo
	{
		public string productId, title, price, description;
		public override string ToString () { return "<GoogleSkuInfo> productId: " + productId + ", price: " + price + ", description: " + description; }
	}

	public static class GoogleIABManager
	{
		public static event Action billingSupportedEvent;
		public static event Action<string> billingNotSupportedEvent;
		public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		public static event Action<string> queryInventoryFailedEvent;
		public static event Action<GooglePurchase> purchaseSucceededEvent;
		public static event Action<string, int> purchaseFailedEvent;
		public static event Action<GooglePurchase> consumePurchaseSucceededEvent;
		public static event Action<string> consumePurchaseFailedEvent;

		internal static void BillingSupported () { billingSupportedEvent?.Invoke (); }
		internal static void Inventory (List<GooglePurchase> p, List<GoogleSkuInfo> s) { queryInventorySucceededEvent?.Invoke (p, s); }
		internal static void Purchased (GooglePurchase p) { purchaseSucceededEvent?.Invoke (p); }
		internal static void PurchaseFailed (string error, int response) { purchaseFailedEvent?.Invoke (error, response); }
		internal static void Consumed (GooglePurchase p) { consumePurchaseSucceededEvent?.Invoke (p); }
		internal static void ConsumeFailed (string error) { consumePurchaseFailedEvent?.Invoke (error); }
	}

	public static class GoogleIAB
	{
		// A test's own switch: the next purchase is paid (then it turns itself off).
		public static bool payNextPurchase;
		/// <summary>
		/// Owned purchases live only in memory, so unlike Google Play, which keeps them with the
		/// account, they are gone after a restart and the next run's inventory lists none.
		/// </summary>
		static readonly Dictionary<string, GooglePurchase> owned = new Dictionary<string, GooglePurchase> ();

		public static void init (string publicKey)
		{
			Debug.Log ("[billing] init");
			NativeAnswers.Later (GoogleIABManager.BillingSupported);
		}

		public static void queryInventory (string[] skus)
		{
			Debug.Log ("[billing] queryInventory: " + string.Join (", ", skus));
			List<GoogleSkuInfo> infos = new List<GoogleSkuInfo> ();
			foreach (string sku in skus)
				infos.Add (new GoogleSkuInfo { productId = sku, title = sku, price = "0", description = string.Empty });
			List<GooglePurchase> purchases = new List<GooglePurchase> (owned.Values);
			NativeAnswers.Later (() => GoogleIABManager.Inventory (purchases, infos));
		}

		/// <summary>
		/// developerPayload is ignored here, while the real plug-in sends it along with the
		/// purchase.
		/// </summary>
		public static void purchaseProduct (string sku, string developerPayload = "")
		{
			bool paid = payNextPurchase;
			payNextPurchase = false;
			Debug.Log ("[billing] purchaseProduct " + sku + ": " + (paid ? "paid" : "not paid"));
			if (!paid) {
				NativeAnswers.Later (() => GoogleIABManager.PurchaseFailed ("Purchase not paid (response: 1:User canceled)", 1));
				return;
			}
			GooglePurchase purchase = new GooglePurchase { productId = sku, orderId = "GPA." + Guid.NewGuid ().ToString ("N"), purchaseToken = Guid.NewGuid ().ToString ("N") };
			owned [sku] = purchase;
			NativeAnswers.Later (() => GoogleIABManager.Purchased (purchase));
		}

		public static void consumeProduct (string sku)
		{
			Debug.Log ("[billing] consumeProduct " + sku);
			if (owned.Remove (sku, out GooglePurchase purchase))
				NativeAnswers.Later (() => GoogleIABManager.Consumed (purchase));
			else
				NativeAnswers.Later (() => GoogleIABManager.ConsumeFailed ("Item not owned: " + sku));
		}
	}
}
