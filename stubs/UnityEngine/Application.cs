// Stand-in for Unity's Application, Screen, Camera, Input, Debug, PlayerPrefs and Resources. The device
// is described by StandIns.Settings; PlayerPrefs live in the JSON file it names; Resources.Load reads
// Resources/<name>.json beside the game's assembly; OpenURL prints the URL.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using StandIns;

namespace UnityEngine
{
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static int targetFrameRate = -1;
		public static readonly List<string> OpenedUrls = new List<string> ();
		/// <summary>
		/// This is the folder of the running assembly; in Unity it is the game's data folder, such
		/// as the Assets folder in the editor.
		/// </summary>
		public static string dataPath { get { return AppContext.BaseDirectory; } }
		/// <summary>
		/// This is the folder holding the prefs file, not Unity's per-application storage folder.
		/// </summary>
		public static string persistentDataPath { get { return Path.GetDirectoryName (Path.GetFullPath (Settings.PrefsFile)); } }
		public static NetworkReachability internetReachability {
			get { return Settings.Online ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; }
		}

		public static void LoadLevel (string name) { Engine.QueueLoad (name, false); }
		public static void LoadLevelAdditive (string name) { Engine.QueueLoad (name, true); }
		public static AsyncOperation LoadLevelAsync (string name) { return Engine.QueueLoad (name, false); }

		public static void OpenURL (string url)
		{
			OpenedUrls.Add (url);
			Debug.Log ("[device] open URL: " + url);
		}

		public static void Quit ()
		{
			Debug.Log ("[device] application quit");
			PlayerPrefs.Save ();
			Engine.QuitRequested = true;
		}
	}

	public static class SleepTimeout { public const int NeverSleep = -1, SystemSetting = -2; }

	public static class Screen
	{
		public static int width { get { return Settings.ScreenWidth; } }
		public static int height { get { return Settings.ScreenHeight; } }
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// This is always one fixed instance here; in Unity it is the enabled camera tagged
		/// MainCamera, or null when there is none.
		/// </summary>
		public static Camera main = new Camera ();
		public float aspect { get { return (float)Screen.width / Screen.height; } }
	}

	public enum KeyCode
	{
		None, Backspace, Tab, Return, Escape, Space, Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, UpArrow, DownArrow, RightArrow, LeftArrow, Menu
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode> (), down = new HashSet<KeyCode> (), up = new HashSet<KeyCode> ();
		public static bool GetKey (KeyCode key) { return held.Contains (key); }
		public static bool GetKeyDown (KeyCode key) { return down.Contains (key); }
		public static bool GetKeyUp (KeyCode key) { return up.Contains (key); }

		// The host presses and releases keys; each state lasts until the end of the next frame.
		public static void SetKey (KeyCode key, bool pressed)
		{
			if (pressed) { held.Add (key); down.Add (key); } else { held.Remove (key); up.Add (key); }
		}

		internal static void EndFrame () { down.Clear (); up.Clear (); }
	}

	public static class Debug
	{
		public static readonly List<string> Errors = new List<string> ();
		public static event Action<string> Logged;

		static void Write (string line)
		{
			Console.WriteLine (line);
			Logged?.Invoke (line);
		}

		public static void Log (object message) { Write (message?.ToString () ?? "Null"); }
		public static void LogWarning (object message) { Write ("Warning: " + message); }
		public static void LogError (object message)
		{
			Errors.Add (message?.ToString ());
			Write ("Error: " + message);
		}
		public static void LogException (Exception e)
		{
			Errors.Add (e.ToString ());
			Write (e.GetType ().Name + ": " + e.Message + "\n" + e.StackTrace);
		}
	}

	public static class PlayerPrefs
	{
		// Values are kept with their type, as the engine does: "i:5", "f:0.5", "s:text".
		static Dictionary<string, string> values;

		static Dictionary<string, string> All {
			get {
				if (values == null) Reload ();
				return values;
			}
		}

		public static void Reload ()
		{
			values = File.Exists (Settings.PrefsFile)
				? JsonSerializer.Deserialize<Dictionary<string, string>> (File.ReadAllText (Settings.PrefsFile))
				: new Dictionary<string, string> ();
		}

		public static IEnumerable<KeyValuePair<string, string>> Entries { get { return All.OrderBy (e => e.Key); } }

		static string Get (string key, char type)
		{
			return All.TryGetValue (key, out string v) && v [0] == type ? v.Substring (2) : null;
		}

		public static int GetInt (string key, int defaultValue = 0) { string v = Get (key, 'i'); return v == null ? defaultValue : int.Parse (v); }
		public static float GetFloat (string key, float defaultValue = 0f) { string v = Get (key, 'f'); return v == null ? defaultValue : float.Parse (v, System.Globalization.CultureInfo.InvariantCulture); }
		public static string GetString (string key, string defaultValue = "") { return Get (key, 's') ?? defaultValue; }
		public static void SetInt (string key, int value) { All [key] = "i:" + value; }
		public static void SetFloat (string key, float value) { All [key] = "f:" + value.ToString (System.Globalization.CultureInfo.InvariantCulture); }
		public static void SetString (string key, string value) { All [key] = "s:" + value; }
		public static bool HasKey (string key) { return All.ContainsKey (key); }
		public static void DeleteKey (string key) { All.Remove (key); }
		public static void DeleteAll () { All.Clear (); }

		public static void Save ()
		{
			File.WriteAllText (Settings.PrefsFile, JsonSerializer.Serialize (All, new JsonSerializerOptions { WriteIndented = true }));
		}
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	public static class Resources
	{
		/// <summary>
		/// The type argument is ignored and only a .json file becomes a TextAsset; Unity loads any
		/// asset under a Resources folder and filters it by that type.
		/// </summary>
		public static Object Load (string path, Type systemTypeInstance = null)
		{
			string file = Path.Combine (AppContext.BaseDirectory, "Resources", path + ".json");
			return File.Exists (file) ? new TextAsset { name = path, text = File.ReadAllText (file) } : null;
		}
	}
}
