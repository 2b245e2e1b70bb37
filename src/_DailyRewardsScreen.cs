/*
 * Daily reward screen for a five-day cycle. The next day to claim is stored in PlayerPrefs under
 * "setDayCycle". On start, the screen opens only when the _Daily check passes and the scene was
 * entered from the intro. Slot visuals are then set up: slots before the stored index show as
 * collected, the slot at the index is claimable and the rest are locked. Claiming grants power
 * shots, marks the slot, advances and saves the index, logs the day and hides the screen. After
 * the fifth claim the index wraps back to 0.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;


public class _DailyRewardsScreen : MonoBehaviour
{

	/// <summary>
	/// Persisted with PlayerPrefsX under "AlreadyCollected": set on claim and cleared on close.
	/// </summary>
	public static bool AlreadyCollected;

	public bool ShouldOpendailyReward;

	public Transform Daily_reward_screen;

	public GameObject[] ClaimButton, LockedButton;
	public Text[] Locked_text;

	public GameObject[] coin_img;
	public GameObject[] powershot_number_text;
	public GameObject[] Green_check;

	/// <summary>
	/// Index of the next slot to claim. It is also the slot that Claim_button_effect_routine marks.
	/// </summary>
	public int Daycycle;

	public GameObject menuscreen;


	public static _DailyRewardsScreen _inst;

	void Awake ()
	{
		// Keeps the first instance; later instances leave _inst unchanged.
		if (_inst == null) {
			_inst = this;
		}
	}

	// Use this for initialization
	void Start ()
	{

		// Initialisation must run before check so that check sees prepared state.
		_Daily.dailyrewards_initial ();
		ShouldOpendailyReward = _Daily.check ();
			
		if (ShouldOpendailyReward && IntroScript.cameFromIntro) {
			// Cleared so the screen opens at most once per arrival from the intro.
			IntroScript.cameFromIntro = false;
			StartCoroutine (Open_dailyrewardScreen ());

			if (PlayerPrefs.HasKey ("setDayCycle")) {
				int nextDayIndex = PlayerPrefs.GetInt ("setDayCycle");
				for (int i = 0; i < ClaimButton.Length; i++) {
					if (i == nextDayIndex) {
						ClaimButton [i].SetActive (true);
						LockedButton [i].SetActive (false);
					} else {
						ClaimButton [i].SetActive (false);
						LockedButton [i].SetActive (true);
					}
				}
				// Slots before the stored index were claimed in this cycle, so they show the check
				// mark and "COLLECTED".
				for (int j = 0; j < nextDayIndex; j++) {
					coin_img [j].SetActive (false);
					powershot_number_text [j].SetActive (false);
					Green_check [j].SetActive (true);
					Locked_text [j].text = "COLLECTED";
				}
				Daycycle = PlayerPrefs.GetInt ("setDayCycle");
			} else {
				// First run with no stored cycle: day 0 is claimable and the remaining slots are
				// locked.
				ClaimButton [0].SetActive (true);
				for (int i = 1; i < LockedButton.Length; i++) {
					LockedButton [i].SetActive (true);
				}
			}



		}
	}



	IEnumerator Open_dailyrewardScreen ()
	{
		
		Daily_reward_screen.gameObject.SetActive (true);

		GreedyCampaignLoader.FetchFloat (GreedyCampaignLoader.FLOAT_DAILY_REWARD);
		FlurryHelper.LogEvent ("Daily Reward Screen");

		yield return new WaitForEndOfFrame ();
	}





	public void close_daily_rewardScreen ()
	{

		GreedyCampaignLoader.RemoveAllFloat ();
		StartCoroutine (Close_dailyrewardScreen_routine ());

	}

	IEnumerator Close_dailyrewardScreen_routine ()
	{
		AlreadyCollected = false;
		PlayerPrefsX.SetBool ("AlreadyCollected", AlreadyCollected);
		PlayerPrefs.Save();

		MenuVisibilityScript.onDailyRewardClose ();

		Daily_reward_screen.gameObject.SetActive (false);
		yield return new WaitForEndOfFrame ();
		// Wraps the in-memory cycle after the fifth day and relabels every slot as locked.
		if (Daycycle >= 5) {
			Daycycle = 0;
			for (int i = 0; i < Locked_text.Length; i++) {
				Locked_text [i].text = "LOCKED";
			}
		}
	}


	/// <summary>
	/// Takes the reward size for the slot. The analytics switch below expects 1, 3, 5, 7 or 9 for
	/// days 1 to 5.
	/// </summary>
	public void Claim_button (int power_number)
	{
		StartCoroutine (Claim_button_effect_routine (power_number));
	}

	IEnumerator Claim_button_effect_routine (int power_number)
	{
		
		StoreHelper.totalPowerShots += power_number;
		PowerShotScript.CallUpdate (StoreHelper.totalPowerShots);
		coin_img [Daycycle].SetActive (false);
		powershot_number_text [Daycycle].SetActive (false);
		Green_check [Daycycle].SetActive (true);
		// Advanced before saving, so the stored value is the next day to claim. For example,
		// claiming slot 2 stores 3.
		Daycycle++;

		AlreadyCollected = true;
		PlayerPrefsX.SetBool ("AlreadyCollected", AlreadyCollected);

		PlayerPrefs.SetInt ("setDayCycle", Daycycle);
		PlayerPrefs.Save();

		switch(power_number)
		{
		case 1:
			FlurryHelper.LogEvent("Collect Reward Day 1", new string[] { "PowerShot Count" , StoreHelper.totalPowerShots.ToString() });
			break;
		case 3:
			FlurryHelper.LogEvent("Collect Reward Day 2", new string[] { "PowerShot Count" , StoreHelper.totalPowerShots.ToString() });
			break;
		case 5:
			FlurryHelper.LogEvent("Collect Reward Day 3", new string[] { "PowerShot Count" , StoreHelper.totalPowerShots.ToString() });
			break;
		case 7:
			FlurryHelper.LogEvent("Collect Reward Day 4", new string[] { "PowerShot Count" , StoreHelper.totalPowerShots.ToString() });
			break;
		case 9:
			FlurryHelper.LogEvent("Collect Reward Day 5", new string[] { "PowerShot Count" , StoreHelper.totalPowerShots.ToString() });
			break;
		}
		MenuVisibilityScript.onDailyRewardClose ();

		Daily_reward_screen.gameObject.SetActive (false);
		yield return new WaitForEndOfFrame ();
		// Claiming day 5 pushes Daycycle from 4 to 5, so it is reset to 0 and saved, and the next
		// visit starts a new cycle.
		if (Daycycle >= 5) {
			Daycycle = 0;
			PlayerPrefs.SetInt ("setDayCycle", Daycycle);
			PlayerPrefs.Save();
			for (int i = 0; i < Locked_text.Length; i++) {
				Locked_text [i].text = "LOCKED";
			}
		}
	}




}
