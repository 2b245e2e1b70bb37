// Stand-in for PlayerPrefsX (PlayerPrefs helpers): bools are kept as ints 1/0 and int / string arrays as
// JSON text, all in UnityEngine.PlayerPrefs; a missing array reads as an empty array.
using System.Text.Json;
using UnityEngine;

public static class PlayerPrefsX
{
	public static void SetBool (string name, bool value) { PlayerPrefs.SetInt (name, value ? 1 : 0); }

	public static bool GetBool (string name, bool defaultValue = false) { return PlayerPrefs.HasKey (name) ? PlayerPrefs.GetInt (name) == 1 : defaultValue; }

	public static void SetIntArray (string key, int[] intArray) { PlayerPrefs.SetString (key, JsonSerializer.Serialize (intArray)); }

	public static int[] GetIntArray (string key) { return PlayerPrefs.HasKey (key) ? JsonSerializer.Deserialize<int[]> (PlayerPrefs.GetString (key)) : new int[0]; }

	public static void SetStringArray (string key, string[] stringArray) { PlayerPrefs.SetString (key, JsonSerializer.Serialize (stringArray)); }

	public static string[] GetStringArray (string key) { return PlayerPrefs.HasKey (key) ? JsonSerializer.Deserialize<string[]> (PlayerPrefs.GetString (key)) : new string[0]; }
}
