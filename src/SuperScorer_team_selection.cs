/*
 * Runs team and over selection for the super-over mode, plus social actions on the end screen.
 * Picking a team maps the button index to GameConstants.MyCountryID, draws a different random
 * opponent, highlights the pick and shows Continue. Continue swaps to the over screen. There, each
 * Play_N_overs method stores the over count, picks a random bowler type through
 * NetPracticeBowlerSelection and loads InGameScene. Update matches the video buttons to network
 * reachability every frame, and the social handlers log an analytics event before acting.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

public class SuperScorer_team_selection : MonoBehaviour {

	public GameObject[] Selected_Obj, Normal_Obj;
	public GameObject Original_back_btn , Back_superScorer;
	public GameObject PlayerSelectionScreen, OverSelectionScreen;
	/// <summary>
	/// Team names in button order, used only as the analytics label; button 1 logs "Sri Lanka".
	/// </summary>
	private string[] Country = {"India","Sri Lanka","South Africa","Pakistan","West Indies","England","Australia","New Zealand","Bangladesh"};
    public static SuperScorer_team_selection _inst;

	/// <summary>
	/// Button index of the last pick; it is static, so it outlives this instance.
	/// </summary>
	public static int country_number;
    public Text points_earned, PowerShot_earned;
    public SendEmailData sendEmail;
    public GameObject ContinueButton;

    public GameObject video_button_tour_win,video_button_tour_lose,video_button_challenge,video_button_superover;
    /// <summary>
    /// Nothing looks chosen and Continue stays hidden until a team button is pressed.
    /// </summary>
    void Start(){
		for(int i = 0;i<Selected_Obj.Length;i++){
			Selected_Obj [i].SetActive (false);
		}
        ContinueButton.SetActive(false);
    }
    public GameObject panel_new;
    public GameObject PlayGameServicesButton;
    void Update()
    {
        // Because this check runs every frame, the four video buttons appear and vanish as
        // connectivity changes while the menu is open.
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            video_button_challenge.SetActive(true);
            video_button_superover.SetActive(true);
            video_button_tour_lose.SetActive(true);
            video_button_tour_win.SetActive(true);
        }
        else
        {
            video_button_challenge.SetActive(false);
            video_button_superover.SetActive(false);
            video_button_tour_lose.SetActive(false);
            video_button_tour_win.SetActive(false);
        }


        // panel_new follows whether PlayGameServicesButton is visible in the hierarchy.
        if (PlayGameServicesButton.activeInHierarchy)
        {
            panel_new.SetActive(true);
        }
        else
        {
            panel_new.SetActive(false);
        }

    }

    
    /// <summary>
    /// Unlike showLeaderboard, this opens the UI with no network or sign-in check.
    /// </summary>
    public void Panel_achievements()
    {
        FlurryHelper.LogEvent("ES - Achievements"); Social.ShowAchievementsUI();
    }
    public void Panel_leaderboard()
    {
        FlurryHelper.LogEvent("ES - Leaderboard"); Social.ShowLeaderboardUI();
    }
    public void shareWhatsapp()
    {
        FlurryHelper.LogEvent("Share - Whatsapp");
        // When offline, this calls NoNetworkAvailable instead of opening a link; when online, a
        // contest flag in GameConstants chooses one of two preset share messages.
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            if (GameConstants.isGalrotroContest)
            {
                Application.OpenURL("whatsapp://send?text=I can’t stop playing the Galrotro U Game-a-thon! All you gotta do is score some mega runs and win awesome prizes daily. Get your UGameOn and challenge my high score! app-download.example/android");

            }
            else
            {
                Application.OpenURL("whatsapp://send?text=This game has driven me nuts. Its Rockin’ MAN! Download Power Cricket T20-2016 from the Play Store for FREE and am sure you'll also forget everything else in this world! app-download.example/android");

            }
        }
        else
        {

            GameConstants.NoNetworkAvailable();
        }
    }
    public void showLeaderboard()
    {
        FlurryHelper.LogEvent("ES - Leaderboard");
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            // When the player is not signed in, this only starts authentication. On success it
            // records the player but does not open the leaderboard, so a further call is needed to
            // show it.
            if (Social.localUser.authenticated)
            {
                Social.ShowLeaderboardUI();
            }
            else
            {
                Social.localUser.Authenticate(success =>
                {
                    if (success)
                    {
                        authenticationSucceededEvent();
                    }
                    else
                    {
                        GameConstants.autoSignIn = false;
                    }
                });
            }
        }
        else
        {
            print("no network pop");
            GameConstants.NoNetworkAvailable();
        }
    }
    /// <summary>
    /// Stores the signed-in id and name in GameConstants before SendMyData, then sets autoSignIn;
    /// param is not read.
    /// </summary>
    void authenticationSucceededEvent(string param = null)
    {

        GameConstants.MyPlayerID = Social.localUser.id;
        GameConstants.myName = Social.localUser.userName;
        sendEmail.SendMyData();
        GameConstants.autoSignIn = true;

    }
    void authenticationFailedEvent(string error)
    {
        GameConstants.autoSignIn = false;
    }



    void Awake(){
		if (_inst == null) {
			_inst = this;
		}
	}
	void OnEnable(){
		for(int i = 0;i<Selected_Obj.Length;i++){
			Selected_Obj [i].SetActive (false);
			Normal_Obj [i].SetActive (true);
		}
	}
	public void Currently_Selected_country(int Currently_selected){
		country_number = Currently_selected;
        // Maps button order to country IDs: for example, button 1 gives MyCountryID 5 and button 6
        // gives 1. An index outside 0 to 8 leaves MyCountryID unchanged.
        switch (country_number)
        {
            case 0:
                GameConstants.MyCountryID = 0;
                break;
            case 1:
                GameConstants.MyCountryID = 5;
                break;
            case 2:
                GameConstants.MyCountryID = 3;
                break;
            case 3:
                GameConstants.MyCountryID = 4;
                break;
            case 4:
                GameConstants.MyCountryID = 7;
                break;
            case 5:
                GameConstants.MyCountryID = 6;
                break;
            case 6:
                GameConstants.MyCountryID = 1;
                break;
            case 7:
                GameConstants.MyCountryID = 2;
                break;
            case 8:
                GameConstants.MyCountryID = 8;
                break;
        }
		// This call must follow the mapping above, because the opponent is drawn to differ from
		// the new MyCountryID.
		select_opponent ();

		for (int i = 0; i < Selected_Obj.Length; i++) {
			if (i.Equals (Currently_selected)) {
				Selected_Obj [i].SetActive (true);
				Normal_Obj [i].SetActive (false);
			} else {
				Normal_Obj [i].SetActive (true);
				Selected_Obj [i].SetActive (false);
			}
		}
        FlurryHelper.LogEvent("SS - Team Selected", new string[] { "Team Name", Country[country_number].ToString() });

        ContinueButton.SetActive(true);
        // Picking a team resets the saved tournament progress marker to "None".
        PlayerPrefs.SetString ("Tournament in Progress", "None");
	}
	void select_opponent(){
		// The range excludes 9, so IDs run 0 to 8. A draw equal to the player's ID is retried by
		// recursion; each try succeeds with chance 8/9.
		int opponentId = Random.Range (0, 9);
		if (opponentId == GameConstants.MyCountryID) {
			select_opponent ();
		} else {
            GameConstants.OppCountryID = opponentId;
		}
	}

	public void Continue_clicked(){
		// Swaps both screens and both back buttons, so Back_SuperScorer becomes the way back.
		Original_back_btn.SetActive (false);
		Back_superScorer.SetActive (true);
		PlayerSelectionScreen.SetActive (false);
		OverSelectionScreen.SetActive (true);
        ContinueButton.SetActive(false);
    }
    /// <summary>
    /// Reverses Continue_clicked and clears every highlight and Continue, so a team must be picked
    /// again; until then the earlier IDs stay stored.
    /// </summary>
    public void Back_SuperScorer()
    {
        OverSelectionScreen.SetActive(false);
        PlayerSelectionScreen.SetActive(true);
        Original_back_btn.SetActive(true);
        Back_superScorer.SetActive(false);

        for (int i = 0; i < Selected_Obj.Length; i++)
        {
            Selected_Obj[i].SetActive(false);
            Normal_Obj[i].SetActive(true);
        }
        ContinueButton.SetActive(false);
    }
    public void Play_3_overs()
    {
        // set the random bowler here

        PlayerPrefs.SetInt("Overs_of_super_overs", 3);
        // Written to disk before the scene changes.
        PlayerPrefs.Save();

        // The range excludes 6, so the values are 1 to 5: one per bowler type below, each equally
        // likely.
        int bowlerType = Random.Range(1, 6);
        FlurryHelper.LogEvent("SS - Select 3 Overs");

        FlurryHelper.LogEvent("SS - 3 Overs - Match Start");

        switch (bowlerType)
        {
            case 1:
                NetPracticeBowlerSelection._inst.Swing();
                break;
            case 2:
                NetPracticeBowlerSelection._inst.FastPaced();
                break;
            case 3:
                NetPracticeBowlerSelection._inst.MediumPaced();
                break;
            case 4:
                NetPracticeBowlerSelection._inst.OffSpinner();
                break;
            case 5:
                NetPracticeBowlerSelection._inst.LegSpinner();
                break;
        }

        // Loads the match scene only after the over count and bowler type are set.
        Application.LoadLevel("InGameScene");
    }
    /// <summary>
    /// Same sequence as Play_3_overs, with 5 overs.
    /// </summary>
    public void Play_5_overs()
    {
        // set the random bowler here

        PlayerPrefs.SetInt("Overs_of_super_overs", 5);
        PlayerPrefs.Save();

        FlurryHelper.LogEvent("SS - Select 5 Overs");
        FlurryHelper.LogEvent("SS - 5 Overs - Match Start");

        int bowlerType = Random.Range(1, 6);
        switch (bowlerType)
        {
            case 1:
                NetPracticeBowlerSelection._inst.Swing();
                break;
            case 2:
                NetPracticeBowlerSelection._inst.FastPaced();
                break;
            case 3:
                NetPracticeBowlerSelection._inst.MediumPaced();
                break;
            case 4:
                NetPracticeBowlerSelection._inst.OffSpinner();
                break;
            case 5:
                NetPracticeBowlerSelection._inst.LegSpinner();
                break;
        }
        Application.LoadLevel("InGameScene");
    }
    /// <summary>
    /// Same sequence as Play_3_overs, with 10 overs.
    /// </summary>
    public void Play_10_overs()
    {
        // set the random bowler here

        PlayerPrefs.SetInt("Overs_of_super_overs", 10);
        PlayerPrefs.Save();

        FlurryHelper.LogEvent("SS - Select 10 Overs");
        FlurryHelper.LogEvent("SS - 10 Overs - Match Start");


        int bowlerType = Random.Range(1, 6);
        switch (bowlerType)
        {
            case 1:
                NetPracticeBowlerSelection._inst.Swing();
                break;
            case 2:
                NetPracticeBowlerSelection._inst.FastPaced();
                break;
            case 3:
                NetPracticeBowlerSelection._inst.MediumPaced();
                break;
            case 4:
                NetPracticeBowlerSelection._inst.OffSpinner();
                break;
            case 5:
                NetPracticeBowlerSelection._inst.LegSpinner();
                break;
        }
        Application.LoadLevel("InGameScene");
    }

    public void SuperOver_finalScreen_Replay()
    {
        FlurryHelper.LogEvent("ES - Chapter Selection");
        FlurryHelper.LogEvent("ES - Replay");
        // Puts the menu back in net practice mode, then goes straight to over selection, reusing
        // the team and opponent already stored.
        MenuVisibilityScript._inst.modeSelectionVisibility("NetPractice");
        _inst.Continue_clicked();
        
    }

}
