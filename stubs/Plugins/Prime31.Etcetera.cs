// Stand-in for the Prime31 Etcetera plug-in (Android): alerts, toasts and notifications print; a requested
// permission is granted, as a user tapping Allow, and kept in the device state (PlayerPrefs key
// "StandIns.Permission.<name>") so it survives a restart like a phone's.
using UnityEngine;

namespace Prime31
{
	public static class EtceteraAndroid
	{
		static string Key (string permission) { return "StandIns.Permission." + permission; }

		public static void showAlert (string title, string message, string positiveButton)
		{
			Debug.Log ("[alert] " + title + ": " + message + " [" + positiveButton + "]");
		}

		public static void showToast (string text, bool useShortDuration)
		{
			Debug.Log ("[toast] " + text);
		}

		public static bool checkSelfPermission (string permission) { return PlayerPrefs.GetInt (Key (permission)) == 1; }

		// The user never denies here, so Android never asks for a rationale.
		public static bool shouldShowRequestPermissionRationale (string permission) { return false; }

		public static void requestPermissions (string[] permissions, int requestCode)
		{
			foreach (string p in permissions) {
				Debug.Log ("[permission] " + p + " requested: Allow");
				PlayerPrefs.SetInt (Key (p), 1);
			}
			PlayerPrefs.Save ();
		}

		public static void scheduleNotification (long secondsFromNow, string title, string subtitle, string tickerText, string extraData, string smallIcon, string largeIcon, int requestCode)
		{
			Debug.Log ("[notification] scheduled in " + secondsFromNow + "s: " + title + ": " + subtitle);
		}

		public static void cancelAllNotifications ()
		{
			Debug.Log ("[notification] all cancelled");
		}
	}
}
