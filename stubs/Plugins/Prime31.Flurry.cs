// Stand-in for the Prime31 Flurry Analytics plug-in: each logged event is printed and kept in
// FlurryAnalytics.events ("name" or "name {key=value, ...}") for tests to read.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Prime31
{
	public static class FlurryAnalytics
	{
		public static readonly List<string> events = new List<string> ();

		public static void startSession (string apiKey, bool enableCrashReporting) { Debug.Log ("[flurry] session started"); }

		public static void setLogEnabled (bool enable) { Debug.Log ("[flurry] log enabled: " + enable); }

		public static void logEvent (string eventName) { Record (eventName); }

		public static void logEvent (string eventName, Dictionary<string, string> parameters)
		{
			Record (eventName + " {" + string.Join (", ", parameters.Select (p => p.Key + "=" + p.Value)) + "}");
		}

		static void Record (string e)
		{
			events.Add (e);
			Debug.Log ("[flurry] " + e);
		}
	}
}
