using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

// A counter showing the power-shot balance; CallUpdate writes a new value into every live counter.
public class PowerShotScript : MonoBehaviour {

	public Text powerShotsText;
	static List<PowerShotScript> counters = new List<PowerShotScript> ();

	void Awake () { counters.Add (this); }

	void OnDestroy () { counters.Remove (this); }

	void Start () { powerShotsText.text = StoreHelper.totalPowerShots.ToString (); }

	public static void CallUpdate (int value) {
		foreach (PowerShotScript counter in counters)
			counter.powerShotsText.text = value.ToString ();
	}
}
