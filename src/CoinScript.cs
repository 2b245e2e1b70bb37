using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

// A counter showing the coin balance; CallUpdate writes a new value into every live counter.
public class CoinScript : MonoBehaviour {

	public Text coinsText;
	static List<CoinScript> counters = new List<CoinScript> ();

	void Awake () { counters.Add (this); }

	void OnDestroy () { counters.Remove (this); }

	void Start () { coinsText.text = StoreHelper.totalUserCoins.ToString (); }

	public static void CallUpdate (int value) {
		foreach (CoinScript counter in counters)
			counter.coinsText.text = value.ToString ();
	}
}
