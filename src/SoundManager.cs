using UnityEngine;

// No audio here: the clip that would be playing is kept by name and printed.
public class SoundManager {

	static string clip = string.Empty;

	public static void PlayCrowd () { Play ("crowd"); }

	public static void PlayMainScore () { Play ("main"); }

	public static string ClipName () { return clip; }

	static void Play (string name) {
		clip = name;
		Debug.Log ("Sound: " + (name == string.Empty ? "off" : name));
	}

	// Only the title screen toggles sound, so turning it back on resumes the main score.
	public static void ToggleSound () {
		GameConstants.soundsEnabled = !GameConstants.soundsEnabled;
		GameConstants.soundStatus = GameConstants.soundsEnabled ? 1 : 0;
		Play (GameConstants.soundsEnabled ? "main" : string.Empty);
	}
}
