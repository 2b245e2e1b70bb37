/*
 * Registers the device for Google Cloud Messaging push notifications, reports the registration ID
 * to a push server, and handles incoming pushes. Start keeps the object across scene loads and,
 * only when GameConstants.isIntroStarted is false, subscribes to notification and registration
 * events; OnDestroy unsubscribes. onRegistrationReceived stores the ID, calls sendEmail.updatePNS
 * when it changed, builds a query string and starts RegDeviceForPush to post it.
 * onNotificationReceived can open the push URL and arm sendPrizeLocalNotif, which the focus and
 * pause handlers turn into a single local notification when the app goes to the background.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Text;
using Prime31;
public class GooglePNSScript : MonoBehaviour
{
	private const string host= "androidpns.example/android_devices/add";
	private const string pnsID = "8";
	private const string pnsEnvironment = "production";
	private const string pnsAppVersion = "2.6";
	/// <summary>
	/// Static, so the flag is shared across instances. A WINPRIZE push sets it, and scheduling the
	/// local notification clears it.
	/// </summary>
	static bool sendPrizeLocalNotif = false;
	/// <summary>
	/// Holds the text of the most recent push, which is reused for the local notification.
	/// </summary>
	string message = string.Empty;
	
	string regURL;

	public SendEmailData sendEmail;

	// Use this for initialization
	void Start ()
	{

		Debug.Log ("REGISTERED FOR GCM  - Start");
		// Keeps this object alive across scene loads so the subscribed handlers keep receiving
		// events.
		DontDestroyOnLoad (this);
		Debug.Log ("Gameconstant " + GameConstants.isIntroStarted);
		if (GameConstants.isIntroStarted==false) {
						Debug.Log ("REGISTERED FOR GCM1");
						// listen for any notifications that are received
						GoogleCloudMessagingManager.notificationReceivedEvent += onNotificationReceived;
		
						// listen for registration events
						GoogleCloudMessagingManager.registrationSucceededEvent += onRegistrationReceived;
						Debug.Log ("REGISTERED FOR GCM2");
						GoogleCloudMessaging.checkForNotifications ();
						
		
		// kick off the request to register for remote notitications
		Debug.Log ("REGISTERED FOR GCM3");
		
						GoogleCloudMessaging.register ("YOUR_GCM_SENDER_ID");
						Debug.Log ("REGISTERED FOR GCM");
				}
		
	}

	void OnDestroy()
	{
		GoogleCloudMessagingManager.notificationReceivedEvent -= onNotificationReceived;
		GoogleCloudMessagingManager.registrationSucceededEvent -= onRegistrationReceived;
	}


	/// <summary>
	/// Focus loss and pause both check and clear sendPrizeLocalNotif before scheduling. Whichever
	/// fires first schedules notification id 2, and the other then sees false.
	/// </summary>
	void OnApplicationFocus( bool focus )
	{
		// when we background should we schedule a notification?
		if( !focus && sendPrizeLocalNotif )
		{
			sendPrizeLocalNotif = false;
			
			EtceteraAndroid.scheduleNotification( 2, "Power Cricket T20", message, message, "No extra data", "small_icon", "large_icon", -1 );
		}
	}

	void OnApplicationPause(bool pausestatus)
	{
		// Should we schedule a local notification?
		if( pausestatus && sendPrizeLocalNotif )
		{
			sendPrizeLocalNotif = false;
			EtceteraAndroid.scheduleNotification( 2, "Power Cricket T20", message, message, "No extra data", "small_icon", "large_icon", -1);
		}
	}
	
	void onNotificationReceived (Dictionary<string, object> jsonDict)
	{
		// grab the badge param
		int badge = int.Parse (jsonDict ["badge"].ToString ());
		message = jsonDict ["message"].ToString ();
		string open_url = jsonDict ["open_url"].ToString ();
		// A URL containing WINPRIZE arms the prize local notification for the next time the app is
		// backgrounded.
		if(open_url.Contains("WINPRIZE"))
		{
			sendPrizeLocalNotif = true;
		}
		// Once GameConstants.isURLOpened is true, later push URLs are not opened by this method.
		if (!string.IsNullOrEmpty (open_url)&& !GameConstants.isURLOpened) {
						GameConstants.isURLOpened=true;
			Application.OpenURL (open_url);
				}
		
		showBadge (badge);

		//Clear it locally.
		badge = 0;
		open_url = string.Empty;
		jsonDict.Clear ();
		GoogleCloudMessaging.cancelAll ();
	}

	void onRegistrationReceived (string regID)
	{
		// updatePNS runs only when the ID differs from the stored one; the server registration
		// below runs in both cases.
		if (regID!=GameConstants.PNSRegistrationID)
		{
			GameConstants.PNSRegistrationID=regID;
			sendEmail.updatePNS();
		}
		else{
			GameConstants.PNSRegistrationID=regID;
		}
		//Device is now registered, now send the registration ID back to our app server.
		StringBuilder urlParameters = new StringBuilder();
		// For example, regID abc produces
		// ?registration_id=abc&app_id=8&app_version=2.6&apns_env=production.
		urlParameters.AppendFormat("?registration_id={0}", WWW.EscapeURL(regID));
		urlParameters.AppendFormat("&app_id={0}", WWW.EscapeURL(pnsID));
		urlParameters.AppendFormat("&app_version={0}", WWW.EscapeURL(pnsAppVersion));
		urlParameters.AppendFormat("&apns_env={0}", WWW.EscapeURL(pnsEnvironment));
		regURL = urlParameters.ToString();
		StartCoroutine ("RegDeviceForPush");
	}
	
	IEnumerator RegDeviceForPush()
	{
		// The same query string goes into the URL and, UTF-8 encoded, into the request body;
		// supplying a body makes WWW send a POST. The response is not inspected.
		WWW w = new WWW("http://" + host + regURL, System.Text.Encoding.UTF8.GetBytes(regURL));
		yield return w;
		
		
	}

	void showBadge (int badge)
	{
	}

	
	// Update is called once per frame
	void Update ()
	{
	
	}


}
