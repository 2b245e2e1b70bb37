/*
 * Shows which of tournaments 2 to 4 are open on the selection screen and explains locked ones in a
 * popup. A "TournamentN Unlocked" value of 1 or 2 counts as open: the lock overlay is hidden, the
 * button enabled and the name coloured amber. Any other value leaves the overlay and button as set
 * in the scene and colours the name white.
 */
using UnityEngine;
using UnityEngine.UI;

public class TournamentUnlockScript : MonoBehaviour 
{
	public GameObject tournament2_Locked;
	public GameObject tournament3_Locked;
	public GameObject tournament4_Locked;
	
	public Button tournament2_Btn;
	public Button tournament3_Btn;
	public Button tournament4_Btn;
	
	public GameObject unlockPopup;
	public GameObject yesBtn;
	public GameObject NoBtn;
	public GameObject OkBtn;

	public Text displayText;
	int tournNo;

	
	public Text powercup_text;
	public Text championsCup_text;
	public Text premierKnockout_text;

	MenuScreenScript menuscreenscript;

	/// <summary>
	/// Runs on every enable. It only unlocks and never hides a button again.
	/// </summary>
	void OnEnable()
	{
		Debug.Log("Update Scenario Triseries Cup - "+PlayerPrefs.GetInt("Tournament1 Unlocked"));
		Debug.Log("Update Scenario Champions Cup - "+PlayerPrefs.GetInt("Tournament2 Unlocked"));
		Debug.Log("Update Scenario Power Cup - "+PlayerPrefs.GetInt("Tournament3 Unlocked"));
		Debug.Log("Update Scenario Premier Knockout Cup - "+PlayerPrefs.GetInt("Tournament4 Unlocked"));

		if(PlayerPrefs.GetInt("Tournament2 Unlocked") == 2 ||PlayerPrefs.GetInt("Tournament2 Unlocked") == 1)
		{
			tournament2_Locked.SetActive(false);
			tournament2_Btn.interactable = true;
			championsCup_text.color = new Color(1f,0.76f,0f,1f);
		}
		else
		{
			championsCup_text.color = Color.white;
		}
		if(PlayerPrefs.GetInt("Tournament3 Unlocked") == 2 || PlayerPrefs.GetInt("Tournament3 Unlocked") == 1)
		{
			tournament3_Locked.SetActive(false);
			tournament3_Btn.interactable = true;
			powercup_text.color = new Color(1f,0.76f,0f,1f);
		}

		else
		{
			powercup_text.color = Color.white;
		}

		if(PlayerPrefs.GetInt("Tournament4 Unlocked") == 2 ||PlayerPrefs.GetInt("Tournament4 Unlocked") == 1)
		{
			tournament4_Locked.SetActive(false);
			tournament4_Btn.interactable = true;
			premierKnockout_text.color = new Color(1f,0.76f,0f,1f);
		}
		else
		{
			premierKnockout_text.color = Color.white;
		}

	}

	/// <summary>
	/// Records tournNo and opens the popup. Only a stored -1 sets the prerequisite text and leaves
	/// just the OK button; other values keep the popup's earlier text and buttons.
	/// </summary>
	public void showPopUp(int tournament)
	{
		GameConstants.isFeedbackOn = true; 
		tournNo = tournament;
		unlockPopup.SetActive (true);
		
		if(tournament == 2)
		{
			Debug.Log("Champions Cup - "+PlayerPrefs.GetInt("Tournament2 Unlocked"));
			
			if(PlayerPrefs.GetInt("Tournament2 Unlocked") == -1)
			{
				//Champions Cup
				displayText.text = "Unlock by Winning Tri Series Cup";
				yesBtn.SetActive(false);
				NoBtn.SetActive(false);
				OkBtn.SetActive(true);
			}
		}
		if(tournament == 3)
		{
			Debug.Log("Power Cup - "+PlayerPrefs.GetInt("Tournament3 Unlocked"));
			
			if(PlayerPrefs.GetInt("Tournament3 Unlocked") == -1)
			{
				//Power Cup
				displayText.text = "Unlock by Winning Champions Cup";
				yesBtn.SetActive(false);
				NoBtn.SetActive(false);
				OkBtn.SetActive(true);
			}
		}
		if(tournament == 4)
		{
		Debug.Log("Premier Knockout Cup - "+PlayerPrefs.GetInt("Tournament4 Unlocked"));
		
		if(PlayerPrefs.GetInt("Tournament4 Unlocked") == -1)
		{
			//Premier Knockout
			displayText.text = "Unlock by Winning Power Cup";
			yesBtn.SetActive(false);
			NoBtn.SetActive(false);
			OkBtn.SetActive(true);
			}
		}
	}
	
}
