/*
 * Shows four promotional banners and opens a link when one is tapped. On start, if the device has
 * network access, a coroutine downloads a JSON config. It then loads each banner image in turn and
 * replaces the matching click URL. The click handlers read those URLs at tap time, so a tap before
 * the fetch reaches a slot opens that field's initial URL.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MenuPromoScript : MonoBehaviour {

	/// <summary>
	/// Slots one to four match the config keys "one" to "four" and the click handlers with the same
	/// number.
	/// </summary>
	public RawImage promoRawImage1, promoRawImage2, promoRawImage3, promoRawImage4;
	/// <summary>
	/// The first instance to wake keeps this reference; a later instance leaves it unchanged.
	/// </summary>
	public static MenuPromoScript _instance;
	public string Click_url_1 = "https://play.google.com/store/apps/details?id=com.ralnovan.gullycricket&referrer=utm_source%3Dalso%26utm_campaign%3Dgc_android_also";
	public string Click_url_2 = "https://play.google.com/store/apps/details?id=com.ralnovan.cricketbattles&referrer=utm_source%3Dalso%26utm_campaign%3Dcb_android_also";
	public string Click_url_3 = "https://play.google.com/store/apps/details?id=com.ralnovan.bestbusparking&referrer=utm_source%3Dalso%26utm_campaign%3Dbest_android_also";
	public string Click_url_4 = "https://play.google.com/store/apps/details?id=com.ralnovan.worldcupcricketchamp&referrer=utm_source%3Dalso%26utm_campaign%3Dwcc_android_also";
	public static WWW imageURL_1;
	public static WWW imageURL_2;
	public static WWW imageURL_3;
	public static WWW imageURL_4;

	/// <summary>
	/// Reachability is checked only once here, so starting offline means nothing is fetched and
	/// every slot keeps its initial URL.
	/// </summary>
	void Start () {
		if(Application.internetReachability != NetworkReachability.NotReachable){
			StartCoroutine( FetchPromoData_alsoplay());
		}
	}
	void Awake(){
		if (_instance == null) {
		
			_instance = this;
		}
	}
	/// <summary>
	/// Each slot waits for its image before the next request starts, so the four downloads run one
	/// after another.
	/// </summary>
	public IEnumerator FetchPromoData_alsoplay(){
		
		WWW req = new WWW (GameConstants.INTERS_FREQUENCY_LINK);
		yield return req;
		
		// On a request error all parsing is skipped and every slot keeps its current texture and
		// URL.
		if (req.error == null) {
			
			// Expects result.more_games holding objects keyed "one" to "four", each with image_url
			// and click_url.
			Hashtable reqData = (Hashtable)MiniJSONModified.jsonDecode (req.text);
			
			Hashtable result = reqData ["result"] as Hashtable;
			
			Hashtable promo = result ["more_games"] as Hashtable;
			
			Hashtable promoNo_1 = promo ["one"] as Hashtable;
			
			imageURL_1 = new WWW(promoNo_1 ["image_url"].ToString ());
			yield return imageURL_1;
			
			promoRawImage1.texture = imageURL_1.texture;
			
			// The click URL is replaced only after its banner is set, so later slots keep their
			// earlier URL and texture until they are reached.
			Click_url_1 = promoNo_1 ["click_url"].ToString ();
			
			Hashtable promoNo_2 = promo ["two"] as Hashtable;
			
			imageURL_2 = new WWW(promoNo_2["image_url"].ToString());
			yield return imageURL_2;
			
			promoRawImage2.texture = imageURL_2.texture;
			
			Click_url_2 = promoNo_2 ["click_url"].ToString ();
			
			Hashtable promoNo_3 = promo ["three"] as Hashtable;
			
			imageURL_3 = new WWW(promoNo_3["image_url"].ToString());
			yield return imageURL_3;
			
			promoRawImage3.texture = imageURL_3.texture;
			
			Click_url_3 = promoNo_3 ["click_url"].ToString ();
			
			Hashtable promoNo_4 = promo ["four"] as Hashtable;
			
			imageURL_4 = new WWW(promoNo_4["image_url"].ToString());
			yield return imageURL_4;
			
			promoRawImage4.texture = imageURL_4.texture;
			
			Click_url_4 = promoNo_4 ["click_url"].ToString ();
			
		}
		// The coroutine reaches this line only after the last image step, or right away on error.
		req.Dispose ();

	}


	/// <summary>
	/// Reachability is checked again at tap time; an offline tap calls NoNetworkAvailable and opens
	/// nothing.
	/// </summary>
	public void promoClick1()
	{
		if (Application.internetReachability != NetworkReachability.NotReachable) {
		
			FlurryHelper.LogEvent("Also Play - Gully Cricket");

			// The fallback literal equals the field's initial value, so it is used only when the
			// field is empty, for example after an empty click_url in the config.
			if (!string.IsNullOrEmpty(Click_url_1)) {
				
				Application.OpenURL (Click_url_1);
				
			} else {
				
				Application.OpenURL ("https://play.google.com/store/apps/details?id=com.ralnovan.gullycricket&referrer=utm_source%3Dalso%26utm_campaign%3Dgc_android_also");
			
			}

		} else {
			GameConstants.NoNetworkAvailable();
		}
	}


	/// <summary>
	/// Same flow as promoClick1 for slot two, with its own event name and fallback.
	/// </summary>
	public void promoClick2()
	{
		if (Application.internetReachability != NetworkReachability.NotReachable) {

			FlurryHelper.LogEvent("Also Play - CB");

			if (!string.IsNullOrEmpty(Click_url_2)) {
				
				Application.OpenURL (Click_url_2 );
			
			} else {
			
				Application.OpenURL ("https://play.google.com/store/apps/details?id=com.ralnovan.cricketbattles&referrer=utm_source%3Dalso%26utm_campaign%3Dcb_android_also");
			
			}

		} else {
			GameConstants.NoNetworkAvailable();
		}
	}
	/// <summary>
	/// Same flow for slot three.
	/// </summary>
	public void promoClick3()
	{
		if (Application.internetReachability != NetworkReachability.NotReachable) {

			FlurryHelper.LogEvent("Also Play - B2W");

			if (!string.IsNullOrEmpty(Click_url_3)) {
				
				Application.OpenURL (Click_url_3);
			
			} else {
				
				Application.OpenURL ("https://play.google.com/store/apps/details?id=com.ralnovan.bestbusparking&referrer=utm_source%3Dalso%26utm_campaign%3Dbest_android_also");
			
			}

		} else {
			GameConstants.NoNetworkAvailable();
		}
	}
	/// <summary>
	/// Same flow for slot four.
	/// </summary>
	public void promoClick4()
	{
		if (Application.internetReachability != NetworkReachability.NotReachable) {

			FlurryHelper.LogEvent("Also Play - WCC");

			if (!string.IsNullOrEmpty(Click_url_4)) {
				
				Application.OpenURL (Click_url_4);
				
			} else {
				
				Application.OpenURL ("https://play.google.com/store/apps/details?id=com.ralnovan.worldcupcricketchamp&referrer=utm_source%3Dalso%26utm_campaign%3Dwcc_android_also");
			
			}

		} else {
			GameConstants.NoNetworkAvailable();
		}
	}
}
