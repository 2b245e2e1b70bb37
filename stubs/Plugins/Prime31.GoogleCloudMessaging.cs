// Stand-in for the Prime31 Google Cloud Messaging plug-in: register answers this device's registration
// id (made once and kept in the device state, PlayerPrefs key "StandIns.GcmRegistrationId"); a push
// reaches the game when the host or a test calls GoogleCloudMessagingManager.deliverNotification.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
	public static class GoogleCloudMessaging
	{
		const string IdKey = "StandIns.GcmRegistrationId";

		public static void register (string senderId)
		{
			if (!PlayerPrefs.HasKey (IdKey)) {
				PlayerPrefs.SetString (IdKey, "gcm-" + Guid.NewGuid ().ToString ("N"));
				PlayerPrefs.Save ();
			}
			string id = PlayerPrefs.GetString (IdKey);
			Debug.Log ("[push] registered: " + id);
			NativeAnswers.Later (() => GoogleCloudMessagingManager.Registered (id));
		}

		public static void checkForNotifications () { Debug.Log ("[push] checkForNotifications: none pending"); }

		public static void cancelAll () { Debug.Log ("[push] notifications cleared"); }
	}

	public static class GoogleCloudMessagingManager
	{
		public static event Action<Dictionary<string, object>> notificationReceivedEvent;
		public static event Action<string> registrationSucceededEvent;

		internal static void Registered (string id) { registrationSucceededEvent?.Invoke (id); }

		// The host's or a test's push: e.g. { "badge": 1, "message": "...", "open_url": "..." }.
		public static void deliverNotification (Dictionary<string, object> data)
		{
			Debug.Log ("[push] received: " + string.Join (", ", data));
			notificationReceivedEvent?.Invoke (data);
		}
	}
}
