using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

// A counter showing the contest power-shot balance; CallUpdate writes a new value into every live
// counter.
public class VellevikShotScript : MonoBehaviour {

	public Text vellevikShotsText;
	static List<VellevikShotScript> counters = new List<VellevikShotScript> ();

	void Awake () { counters.Add (this); }

	void OnDestroy () { counters.Remove (this); }

	void Start () { vellevikShotsText.text = StoreHelper.totalVodaShots.ToString (); }

	public static void CallUpdate (int value) {
		foreach (VellevikShotScript counter in counters)
			counter.vellevikShotsText.text = value.ToString ();
	}
}
