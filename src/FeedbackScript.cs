/*
 * Runs a feedback form that posts the typed text and email to a server and swaps to a confirmation
 * view on success. The submit button stays enabled only while the feedback field has text, and
 * this is rechecked every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class FeedbackScript : MonoBehaviour {
	public InputField feedbackText;
	public InputField emailText;
	public Button submitButton;
	public GameObject feedbackParent;
	public GameObject submittComplete;
	private string uploadurl = "http://s01.gameserver.example/feedback/submit";

	void Start () {
		submitButton.enabled = false;
		submittComplete.SetActive (false);
		feedbackParent.SetActive (true);
	}

	public void feedback (){
        // Without a network nothing is sent and the shared no-network handler runs.
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            sendfeedback(emailText.text, feedbackText.text, "wmc2015_android");
        }
        else
        {
            GameConstants.NoNetworkAvailable();
        }
    }

	void Update () {
		// The email field may stay empty; only the feedback text is required.
		if (feedbackText.text != string.Empty)
			submitButton.enabled = true;
		else
			submitButton.enabled = false;
	}


	public void sendfeedback (string emailid,string feedback, string gameid){
		WWWForm form = new WWWForm();
		form.AddField("game_id",gameid);
		form.AddField("feedback",feedback);
		form.AddField("email_id",emailid);
		// The request starts here; waitForUpload only waits for it.
		WWW www = new WWW(uploadurl, form);

		StartCoroutine(waitForUpload(www));
	}

	private IEnumerator waitForUpload(WWW www)
	{
		yield return www;
		// The confirmation shows and the fields clear once the server has the feedback; on a
		// failure the form keeps what was typed.
		if (www.error == null) {
			submittComplete.SetActive (true);
			feedbackParent.SetActive (false);

			feedbackText.text= string.Empty;
			emailText.text = string.Empty;
		}
	}	
}
