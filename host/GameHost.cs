// The start: loads IntroScene through the scene registry and runs typed commands on the game clock.
//   click Component.method [argument] | click GameObject.method [argument]   a button's onClick
//   key KeyCode          the key goes down for one frame, then up
//   wait N               N seconds of game time
//   show                 the scene and its active objects with their texts
//   prefs                the PlayerPrefs keys and values
//   field Type.member    a public field or property of the active component (or GameObject.member), or a static one
//   drag Object DX FRAMES   a finger drags DX pixels across the object over FRAMES frames
//   type Object text     the user types text into the active object's InputField (no text: clears it)
//   notify open_url [message]   a push notification reaches the device
//   page LINK            the shown web view's page follows a link (uniwebview://PATH reaches the game)
//   background | foreground   the app leaves / comes back to the screen
//   quit
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;

public static class GameHost
{
	static Dictionary<FieldInfo, object> snapshot;

	// Starts the game as a fresh launch of the app: the game's static state as on a new process,
	// PlayerPrefs read from their file, and the first scene.
	public static void Launch ()
	{
		if (StandIns.Settings.Online) StandIns.GameServer.Start (StandIns.Settings.ServerPort);
		Restore ();
		Engine.Reset ();
		PlayerPrefs.Reload ();
		Engine.SceneBuilder = Scenes.Build;
		Engine.LoadScene ("IntroScene");
		Engine.Frame ();
	}

	static IEnumerable<FieldInfo> Statics ()
	{
		foreach (Type t in typeof (IntroScript).Assembly.GetTypes ().Concat (typeof (Social).Assembly.GetTypes ()))
			if (!t.IsGenericTypeDefinition && t.Namespace != "StandIns")
				foreach (FieldInfo f in t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsLiteral && !f.IsInitOnly)
						yield return f;
	}

	static void Restore ()
	{
		if (snapshot == null) {
			snapshot = new Dictionary<FieldInfo, object> ();
			foreach (FieldInfo f in Statics ()) {
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor (f.DeclaringType.TypeHandle);
				snapshot [f] = Copy (f.GetValue (null));
			}
			return;
		}
		foreach (var entry in snapshot) entry.Key.SetValue (null, Copy (entry.Value));
	}

	static object Copy (object value) { return value is Array a ? a.Clone () : value; }

	public static string Execute (string line)
	{
		string[] words = line.Trim ().Split (' ', 2, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return string.Empty;
		string rest = words.Length > 1 ? words [1].Trim () : string.Empty;
		switch (words [0]) {
		case "click": return Click (rest);
		case "key":
			if (!Enum.TryParse (rest, out KeyCode key)) return "unknown key: " + rest;
			Input.SetKey (key, true);
			Engine.Frame ();
			Input.SetKey (key, false);
			Engine.Frame ();
			return string.Empty;
		case "wait":
			if (!float.TryParse (rest, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) return "wait takes seconds";
			Engine.Run (seconds);
			return string.Empty;
		case "show": return Show ();
		case "field": return Field (rest);
		case "drag": return Drag (rest);
		case "page": {
			UniWebView view = Engine.Objects.SelectMany (o => o.GetComponents<UniWebView> ()).LastOrDefault (v => v.shown);
			if (view == null) return "no web view is shown";
			view.ClickLink (rest);
			Engine.Frame ();
			return string.Empty;
		}
		case "prefs": return string.Join ("\n", PlayerPrefs.Entries.Select (e => e.Key + " = " + e.Value.Substring (2)));
		case "background": Engine.Broadcast ("OnApplicationFocus", false); Engine.Broadcast ("OnApplicationPause", true); Engine.Frame (); return string.Empty;
		case "foreground": Engine.Broadcast ("OnApplicationPause", false); Engine.Broadcast ("OnApplicationFocus", true); Engine.Frame (); return string.Empty;
		case "quit": Application.Quit (); return string.Empty;
		case "type": {
			string[] p = rest.Split (' ', 2);
			UnityEngine.UI.InputField field = Live ().OfType<UnityEngine.UI.InputField> ().FirstOrDefault (f => f.gameObject.name == p [0]);
			if (field == null) return "nothing active has " + p [0];
			field.text = p.Length > 1 ? p [1] : string.Empty;
			Engine.Frame ();
			return string.Empty;
		}
		case "notify": {
			string[] p = rest.Split (' ', 2);
			Prime31.GoogleCloudMessagingManager.deliverNotification (new Dictionary<string, object> { ["badge"] = 1, ["message"] = p.Length > 1 ? p [1] : string.Empty, ["open_url"] = p [0] });
			Engine.Frame ();
			return string.Empty;
		}
		}
		return "unknown command: " + words [0];
	}

	static IEnumerable<Component> Live () { return Engine.Objects.Where (o => o.activeInHierarchy).SelectMany (o => o.GetComponents<Component> ()); }

	static string Click (string target)
	{
		string[] parts = target.Split (' ', 2);
		string[] name = parts [0].Split ('.');
		if (name.Length != 2) return "click takes Component.method";
		// A button's onClick may also switch a (hidden) object on or off: GameObject.SetActive.
		IEnumerable<object> targets = Live ().Where (c => c.GetType ().Name == name [0] || c.gameObject.name == name [0]);
		foreach (object c in targets.Concat (Engine.Objects.Where (o => o.name == name [0] && name [1] == "SetActive"))) {
			MethodInfo m = c.GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public)
				.FirstOrDefault (x => x.Name == name [1] && x.GetParameters ().Length == (parts.Length > 1 ? 1 : 0));
			if (m == null) continue;
			object[] args = null;
			if (parts.Length > 1) {
				try { args = new[] { System.Convert.ChangeType (parts [1], m.GetParameters () [0].ParameterType, CultureInfo.InvariantCulture) }; }
				catch (Exception) { return name [1] + " does not take " + parts [1]; }
			}
			object result = c is MonoBehaviour b ? Engine.Call (b, m, args) : m.Invoke (c, args);
			Engine.Frame ();
			return result == null || result is IEnumerator ? string.Empty : name [1] + " returned " + result;
		}
		return "nothing active has " + parts [0];
	}

	// A public field or property's value: of the active component (Component.member) or a static one.
	static string Field (string target)
	{
		string[] name = target.Split ('.');
		if (name.Length != 2) return "field takes Type.member";
		const BindingFlags all = BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance;
		object owner = Live ().FirstOrDefault (c => (c.GetType ().Name == name [0] || c.gameObject.name == name [0]) && c.GetType ().GetMember (name [1], all).Length > 0);
		Type type = owner?.GetType () ?? typeof (IntroScript).Assembly.GetTypes ().Concat (typeof (Social).Assembly.GetTypes ()).FirstOrDefault (t => t.Name == name [0]);
		MemberInfo m = type?.GetMember (name [1], all).FirstOrDefault ();
		object value = m is FieldInfo f ? f.GetValue (owner) : m is PropertyInfo p ? p.GetValue (owner) : null;
		if (m == null) return "nothing has " + target;
		return target + " = " + (value is Array a ? string.Join (", ", a.Cast<object> ()) : value);
	}

	// A finger drags across an object: the drag events reach its handlers as the EventSystem sends them.
	static string Drag (string target)
	{
		string[] args = target.Split (' ');
		GameObject o = GameObject.Find (args [0]);
		if (o == null || args.Length != 3 || !float.TryParse (args [1], out float dx) || !int.TryParse (args [2], out int frames) || frames < 1)
			return "drag takes Object DX FRAMES";
		PointerEventData e = new PointerEventData { delta = new Vector2 (dx / frames, 0f) };
		foreach (IBeginDragHandler h in o.GetComponents<IBeginDragHandler> ()) h.OnBeginDrag (e);
		for (int i = 0; i < frames; i++) {
			foreach (IDragHandler h in o.GetComponents<IDragHandler> ()) h.OnDrag (e);
			Engine.Frame ();
		}
		foreach (IEndDragHandler h in o.GetComponents<IEndDragHandler> ()) h.OnEndDrag (e);
		Engine.Frame ();
		return string.Empty;
	}

	public static string Show ()
	{
		StringBuilder s = new StringBuilder ("scene: " + Engine.SceneName + "\n");
		foreach (GameObject root in Engine.Objects.Where (o => o.transform.parent == null && o.activeInHierarchy))
			List (root, 0, s);
		return s.ToString ().TrimEnd ();
	}

	static void List (GameObject o, int depth, StringBuilder s)
	{
		s.Append (new string (' ', depth * 2)).Append (o.name);
		string text = o.GetComponent<UnityEngine.UI.Text> ()?.text ?? o.GetComponent<TextMesh> ()?.text ?? o.GetComponent<UnityEngine.UI.InputField> ()?.text;
		if (!string.IsNullOrEmpty (text)) s.Append (": \"").Append (text.Replace ("\n", "\\n")).Append ('"');
		if (o.GetComponent<UnityEngine.UI.Toggle> ()?.isOn == true) s.Append (" [on]");
		s.Append ('\n');
		foreach (Transform child in o.transform)
			if (child.gameObject.activeSelf) List (child.gameObject, depth + 1, s);
	}
}
