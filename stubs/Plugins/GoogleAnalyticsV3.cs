// Stand-in for the Google Analytics v3 Unity plug-in: a component whose instance is set once it is in a
// scene; sessions, event hits and screen hits print, and hits are kept in GoogleAnalyticsV3.hits.
using System.Collections.Generic;
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour
{
	public static GoogleAnalyticsV3 instance;
	public static readonly List<string> hits = new List<string> ();

	void Awake () { instance = this; }

	public void StartSession () { Debug.Log ("[ga] session started"); }

	public void LogEvent (EventHitBuilder builder) { Record ("event " + builder); }

	public void LogScreen (string title) { Record ("screen " + title); }

	static void Record (string hit)
	{
		hits.Add (hit);
		Debug.Log ("[ga] " + hit);
	}
}

public class EventHitBuilder
{
	string category, action, label;
	long value;

	public EventHitBuilder SetEventCategory (string c) { category = c; return this; }
	public EventHitBuilder SetEventAction (string a) { action = a; return this; }
	public EventHitBuilder SetEventLabel (string l) { label = l; return this; }
	public EventHitBuilder SetEventValue (long v) { value = v; return this; }

	public override string ToString () { return category + " / " + action + (label == null ? string.Empty : " / " + label + " / " + value); }
}
