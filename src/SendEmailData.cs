using UnityEngine;
using System.Collections;

// Posts the player's details (and push id) to the game server: once after sign-in, and again
// whenever the push registration id changes. Offline nothing is sent.
public class SendEmailData : MonoBehaviour {

	private string uploadurl = "http://s01.gameserver.example/users/add";

	public void SendMyData () {
		if (!GameConstants.EmailDataSent)
			Send (true);
	}

	public void updatePNS () {
		Send (false);
	}

	void Send (bool markSent) {
		if (Application.internetReachability == NetworkReachability.NotReachable)
			return;
		WWWForm form = new WWWForm ();
		form.AddField ("game_id", "pct20_android");
		form.AddField ("player_id", GameConstants.MyPlayerID);
		form.AddField ("player_name", GameConstants.myName);
		form.AddField ("email_id", GameConstants.emailid);
		form.AddField ("registration_id", GameConstants.PNSRegistrationID);
		StartCoroutine (Post (new WWW (uploadurl, form), markSent));
	}

	IEnumerator Post (WWW www, bool markSent) {
		yield return www;
		Debug.Log ("SendEmailData: " + (www.error ?? www.text));
		if (www.error == null && markSent) {
			GameConstants.EmailDataSent = true;
			PlayerPrefs.Save ();
		}
	}
}
