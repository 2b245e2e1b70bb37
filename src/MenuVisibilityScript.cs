/*
 * Controls which menu-scene panels are visible by switching groups of GameObjects on and off,
 * based on navigation state kept in GameConstants and PlayerPrefs. Start reads
 * GameConstants.currentScreen and the flags left by the previous scene (net practice pause choice,
 * forfeit, challenge result) and sends the player to the matching screen. The public methods,
 * called from buttons, then move between mode selection, tournament, pre-match, bookie, profile,
 * settings and end screens. Most transitions call hideAllScreens first, switch on only the target
 * panels, and record the current and previous screen with GameConstants.currentAndPreviousScreen.
 * backButtonFunction reads that recorded pair to choose where Back goes, and Update maps Escape
 * onto overlay closers or backButtonFunction.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Prime31;
using GreedyGame.Runtime;

/// <summary>
/// Start looks up MenuScreenScript with GetComponent, so that component must sit on the same
/// GameObject as this one.
/// </summary>
public class MenuVisibilityScript : MonoBehaviour
{
    /// <summary>
    /// Other scripts reach this component through this static reference. Awake fills it only while
    /// it is still null, so the first instance to wake keeps it.
    /// </summary>
    public static MenuVisibilityScript _inst;
    /// <summary>
    /// Mode-selection panel. loadMenuScreen turns it on when the profile path is not active.
    /// </summary>
    public GameObject menuGameObjectBtns;
    public GameObject tournamentGameObjectsBtn;
    public GameObject netpracticeGameObjectBtn;
    public GameObject impressSelectorsScreen;
    public GameObject playerTeamSelectBtn;
    /// <summary>
    /// The four tournament1Btn..tournament4Btn panels are player/team selection panels;
    /// tournamentSelectionVisiblity shows one of them when no tournament is in progress.
    /// </summary>
    public GameObject tournament1Btn;
    public GameObject tournament2Btn;
    public GameObject tournament3Btn;
    public GameObject tournament4Btn;
    public GameObject matchsetupBtn;
    public GameObject prematchBtn;
    public GameObject careerScreenBtn;
    public GameObject playerSettingCanvas;
    /// <summary>
    /// Pre-match panels, one per tournament. preMatchScreenVisiblity shows the one named by the
    /// "Tournament in Progress" PlayerPrefs key.
    /// </summary>
    public GameObject tournament1MatchUpButton;
    public GameObject tournament2MatchUpButton;
    public GameObject tournament3MatchUpButton;
    public GameObject tournament4MatchUpButton;
    public GameObject endScreenObject;
    public GameObject finalWinSreenObject;
    public GameObject finalWinScreenBgObject;
    public GameObject winScreenObject;
    public GameObject loseScreenObject;
    public GameObject bottomBarBtnObjects;
    public GameObject profilePanelObject;
    public GameObject settingsObject;
    public GameObject bookieScreenObject;
    /// <summary>
    /// hideAllScreens does not touch backBtn, feedbackBtn or the sign-in buttons, so every
    /// transition sets their visibility itself.
    /// </summary>
    public GameObject backBtn;
    public GameObject feedbackBtn;
    public GameObject endscreenContinueBtn;
    public GameObject matchPlayBtn;
    public GameObject teamSelectionContinueButton;
    /// <summary>
    /// Shown while an async scene load runs. hideAllScreens switches it off, so the loading
    /// coroutines switch it on only after calling hideAllScreens.
    /// </summary>
    public GameObject loadingScreen;

    /// <summary>
    /// These bottom-bar and win/lose groups are end-screen variants. showEndScreen picks them by
    /// mode: tournament match, net practice, or net practice in challenge mode.
    /// </summary>
    public GameObject BottomMatchUIBtns;
    public GameObject BottomMatchUIBtns1;
    public GameObject BottomNetPracticeBtns;
    public GameObject BottomChallengeWinBtns;
    public GameObject BottomChallengeLoseBtns;
    public GameObject LoseMatchUIScreen;
    public GameObject LoseNetPracticeScreen;
    public GameObject WinMatchUIScreen;
    public GameObject WinChallengeUIScreen;
    public GameObject LoseChallengeUIScreen;

    /// <summary>
    /// Both animators take the "isGroup1Shown" bool, set by changeTriNationsGroup and
    /// changeWorldMastersGroup.
    /// </summary>
    public Animator tournament1PlayerAnimator;
    public Animator tournament3PlayerAnimator;

    public EndScreenScript endscreenscript;
    public TournamentScript tournamentscript;
    /// <summary>
    /// Assigned only in Start, and only when the entry screen is not PlayerSelectionScreen. Start's
    /// first-run profile setup and the forfeit handling call into it.
    /// </summary>
    MenuScreenScript menuscreenscript;
    public ChallengesDoneUnlocker challengesdoneunlocker;

    /// <summary>
    /// Tab highlights and panels that switch net practice between its practice and challenge views;
    /// the matching buttons are made non-interactable for the active view.
    /// </summary>
    public GameObject tab2Selected, tab1Selected, practiceMode, challengeMode;
    public Button practiceModeBtn, challengeModeBtn;

    public GameObject endScreenHomeBtn1;
    public GameObject endScreenHomeBtn2;
    public GameObject endScreenRematchBtn;
    public GameObject careerStats;
    public GameObject bottomPanelUI_endscreen;
    /// <summary>
    /// Static, so it keeps its value across scene reloads. The two interstitial event handlers set
    /// it, and showEndScreen clears it after showing an ad, so each successful load is shown at
    /// most once.
    /// </summary>
    static bool isInterstitialLoaded;

    public GameObject promoScreen, menuselectionScreen;

    public GameObject super_over_good_msg;
    public GameObject super_over_sorry_msg;

    public GameObject GoogleSign_in_button,GoogleSign_out_button;


    /// <summary>
    /// Alternative contents of the lose screen, chosen by MatchManager.premier_lose_text_show in
    /// both the final and non-final branches of showEndScreen.
    /// </summary>
    public GameObject normal_lose_screen, premier_knockout_lose_screen;

   
    public GameObject yoyo;

    public GameObject galrotroScreenBtns;

    public GameObject galrotroMatchResultUI;

    public GameObject galrotroMatchResultBtns;
   /// <summary>
   /// Popups opened by checkVodaLockedorNot. vodapopupText receives
   /// GameConstants.VellevikContestUnlockString before the unlock popup appears.
   /// </summary>
   public  GameObject galrotroUnlockPopup;
   public GameObject galrotroSignInPopup;
   public Text vodapopupText;

    /// <summary>
    /// Set to 1 through 4 when the final of the matching tournament is won in showEndScreen.
    /// </summary>
    public static int tournament_won_number;
    /// <summary>
    /// The description screen counts as open by its transform scale, which Update checks; the two
    /// opponent buttons are hidden whenever a tournament other than Tournament1 is opened, and on
    /// Back.
    /// </summary>
    public GameObject premier_knockout_description_screen, new_screen_premier_knockout,RandomOpponentButton,OpponentSelectButton;
    
    void Awake()
    {
        // A later instance does not replace an existing one, so _inst keeps pointing at the first
        // component registered.
        if (_inst == null)
        {
            _inst = this;
        }
    }

    void OnEnable()
    {
        // Runs every time the component is enabled, so the team-selection continue button always
        // starts hidden until other code shows it.
        teamSelectionContinueButton.SetActive(false);
    }

    /// <summary>
    /// Static so it can be called without an instance. Update calls it after Escape closes the
    /// daily reward screen, to request the FLOAT_SELECT_MODE float that Start and loadMenuScreen
    /// skip while that screen is active.
    /// </summary>
    public static void onDailyRewardClose()
    {
        Debug.Log("GreedyGame FetchFloat 1734 onRewardClose");
        GreedyCampaignLoader.FetchFloat(GreedyCampaignLoader.FLOAT_SELECT_MODE);
    }

    void Start()
    {

        Debug.Log("MENU VISIBLE" + Application.dataPath + " | " + Application.persistentDataPath);

        // Resets the global time scale so scaled-time animations and timers in the menu run at
        // normal speed, whatever value it held when the scene was entered.
        Time.timeScale = 1;
        // PlayerSelectionScreen is the value tournamentSelectionVisiblity records just before
        // reloading MenuScene for a knocked-out player. In that case the else branch reopens the
        // same tournament from GameConstants.currentTournament instead of the normal routing.
        if (GameConstants.currentScreen != ScreensEnum.PlayerSelectionScreen)
        {
            menuscreenscript = GetComponent<MenuScreenScript>();

            // Coming back from a finished match: go straight to the result screen.
            if (GameConstants.currentScreen == ScreensEnum.WinScreen ||
                GameConstants.currentScreen == ScreensEnum.LoseScreen)
            {
                showEndScreen();
            }
            else
            {

                // While the daily reward screen is up, the float request waits until
                // onDailyRewardClose runs.
                if (!_DailyRewardsScreen._inst.Daily_reward_screen.gameObject.activeInHierarchy)
                {
                Debug.Log("GreedyGame FetchFloat 1734 activeiInHeirarchy");
                    GreedyCampaignLoader.FetchFloat(GreedyCampaignLoader.FLOAT_SELECT_MODE);
                }
                // A stored value of 1 marks the very first launch. Writing 2 makes this block run
                // only once, and it builds a default profile before the menu is shown.
                if (PlayerPrefs.GetInt("First Time Play") == 1)
                {
                    PlayerPrefs.SetInt("First Time Play", 2);
                    hideAllScreens();
                    // Setting "None" lets tournamentSelectionVisiblity treat the next tournament
                    // pick as a fresh start.
                    PlayerPrefs.SetString("Tournament in Progress", "None");
                    backBtn.SetActive(false);
                    feedbackBtn.SetActive(false);
                    GoogleSign_in_button.SetActive(false);
                    GoogleSign_out_button.SetActive(false);
                    menuscreenscript.inputText.text = "abc";
                    // Random.Range with int arguments excludes the upper bound, so i is 0 or 1 and
                    // each batting side is chosen about half the time.
                    int i = UnityEngine.Random.Range(0, 2);
                    if (i == 0)
                    {
                        menuscreenscript.battingStyle = "Right";
                    }
                    else menuscreenscript.battingStyle = "Left";
                    menuscreenscript.savePlayerProfile();

                    loadMenuScreen();


                }

                else if (GameConstants.currentScreen == ScreensEnum.ModeSelectionScreen)
                {
                    backBtn.SetActive(true);
                    feedbackBtn.SetActive(true);
                   GoogleSign_in_button.SetActive(true);
                    GoogleSign_out_button.SetActive(true);
                    profilePanelObject.SetActive(false);
                   

                }

                else if (GameConstants.currentScreen == ScreensEnum.TournamentSelectionScreen)

                {
                    // Clears every panel, then shows only the tournament list. The sign-in buttons
                    // stay off on this screen.
                    hideAllScreens();
                    tournamentGameObjectsBtn.SetActive(true);
                    backBtn.SetActive(true);
                    feedbackBtn.SetActive(false);
                    GoogleSign_in_button.SetActive(false);
                    GoogleSign_out_button.SetActive(false);

                }

            }
        }
        else
        {
            tournamentSelectionVisiblity(GameConstants.currentTournament);
        }




        // Runs after the routing above, whichever branch was taken, when the previous scene was
        // net practice.
        if (GameConstants.isNetPractice)
        {
            print("after overs");

            // A one-shot flag from the settings screen: it is cleared here, then the net practice
            // screen opens and team selection continues immediately.
            if(SettingsScript.FromtheNetPractice)
            {
                SettingsScript.FromtheNetPractice = false;
                modeSelectionVisibility("NetPractice");
                SuperScorer_team_selection._inst.Continue_clicked();
            }

            // Only the positive case clears points_pos_neg; the negative case leaves the flag as
            // it found it.
            if(MatchManager.points_pos_neg)
            {
                print("help");
                MatchManager.points_pos_neg = false;
                super_over_good_msg.SetActive(true);
                    super_over_sorry_msg.SetActive(false);
            }
            else
            {
                print("help");
                super_over_sorry_msg.SetActive(true);
                super_over_good_msg.SetActive(false);
                
            }

            // Zero or negative points both display as "0" for points and for power shots.
            if (MatchManager._inst.Points_in_game > 0)
            {
                SuperScorer_team_selection._inst.points_earned.text = MatchManager._inst.Points_in_game.ToString();
                SuperScorer_team_selection._inst.PowerShot_earned.text = MatchManager._inst.calculated_powerShots.ToString();
            }
            else
            {
                SuperScorer_team_selection._inst.points_earned.text = "0";
                SuperScorer_team_selection._inst.PowerShot_earned.text = "0";
            }
               
          
            // Each handled case clears NetPauseBtnPressed so the choice is acted on once; an empty
            // or unknown value does nothing. Every case except Restart clears the paused, net
            // practice and challenge flags before leaving the match context.
            switch (NetPracticeBowlerSelection.NetPauseBtnPressed)
            {
                case "Home":
                    GameConstants.isGamePaused = false;
                    GameConstants.isNetPractice = false;
                    GameConstants.isChallengeMode = false;
                    loadMenuScreen();
                    NetPracticeBowlerSelection.NetPauseBtnPressed = string.Empty;
                    break;
                // Reopens net practice with the practice tab marked active, so its button is
                // disabled and the challenge button is enabled.
                case "Change":
                    GameConstants.isGamePaused = false;
                    GameConstants.isNetPractice = false;
                    GameConstants.isChallengeMode = false;
                    modeSelectionVisibility("NetPractice");
                    NetPracticeBowlerSelection.NetPauseBtnPressed = string.Empty;

                    practiceModeBtn.interactable = false;
                    challengeModeBtn.interactable = true;
                    practiceMode.SetActive(true);
                    challengeMode.SetActive(false);
                    break;
                case "Tournament":
                    GameConstants.isGamePaused = false;
                    GameConstants.isNetPractice = false;
                    GameConstants.isChallengeMode = false;
                    modeSelectionVisibility("Tournament");
                    NetPracticeBowlerSelection.NetPauseBtnPressed = string.Empty;
                    break;
                // Keeps the mode flags as they are and restarts through LoadMatchScreen, which
                // logs the start event and loads the tutorial or the in-game scene.
                case "Restart":
                    NetPracticeBowlerSelection.NetPauseBtnPressed = string.Empty;
                    LoadMatchScreen();
                    break;
                case "Challenge":
                    GameConstants.isGamePaused = false;
                    GameConstants.isNetPractice = false;
                    GameConstants.isChallengeMode = false;
                    backBtn.SetActive(true);
                    feedbackBtn.SetActive(true);
                   GoogleSign_in_button.SetActive(true);
                    GoogleSign_out_button.SetActive(true);
                    NetPracticeBowlerSelection.NetPauseBtnPressed = string.Empty;
                    // modeSelectionVisibility runs after the SetActive(true) calls above and its
                    // ImpresSelector case switches both sign-in buttons off again. Only back and
                    // feedback end up visible, because hideAllScreens does not touch them.
                    modeSelectionVisibility("ImpresSelector");
                    practiceModeBtn.interactable = true;
                    challengeModeBtn.interactable = false;
                    break;
            }
        }



        // Forfeits outside net practice continue through MenuScreenScript.continueClicked. The
        // flag is cleared first so the next Start does not repeat this.
        if (GameConstants.isMatchForfeited && !GameConstants.isNetPractice)
        {
            GameConstants.isMatchForfeited = false;
            feedbackBtn.SetActive(false);
            GoogleSign_in_button.SetActive(false);
            GoogleSign_out_button.SetActive(false);
            menuscreenscript.continueClicked();
        }

        // One-shot flag: cleared, then the challenge list is reopened.
        if (Challenge_pausescreen.back_from_challenge)
        {
            Challenge_pausescreen.back_from_challenge = false;
            loadNetPracticeChallengeScreen("Challenges");
        }

        // A won or lost challenge both clear the menu panels and hand over to
        // Challenge_win_lose_screen; these flags are not reset here.
        if(New_Challenge_manager.Challenge_won)
        {
            hideAllScreens();
            backBtn.SetActive(false);
           
            Challenge_win_lose_screen._inst._StartUP();
        }

        if(New_Challenge_manager.Challenge_lost)
        {
            hideAllScreens();
            backBtn.SetActive(false);
            Challenge_win_lose_screen._inst._StartUP();
        }


    }

    public void showEndScreen()
    {
        // Hiding first matters: hideAllScreens also removes all floats, so FLOAT_LOST_WIN must be
        // fetched after it or it would be removed at once.
        hideAllScreens();
        GreedyCampaignLoader.FetchFloat(GreedyCampaignLoader.FLOAT_LOST_WIN);
        // Three branches that exclude each other: a tournament match (neither net practice nor the
        // galrotro contest), net practice, and the galrotro contest. If both flags are set, net
        // practice wins because it is tested first.
        if (!GameConstants.isNetPractice &&
            !GameConstants.isGalrotroContest)
        {
            // An interstitial shows only when the frequency setting is 1 and a load has been
            // reported. The ad ID depends on whether DeviceCheckScript reports an Android phone.
            if (GameConstants.InterstitFreq_Tour == 1)
            {
                if (isInterstitialLoaded)
                {
                    MoPub.showInterstitialAd(DeviceCheckScript.isAndroidPhone() ? GameConstants.PhoneInterstitialID : GameConstants.TabInterstitialID);
                    isInterstitialLoaded = false;
                }
            }

            // Non-final matches keep the rematch/continue flow, with the first home button visible
            // and the second hidden.
            if (!GameConstants.isFinal)
            {
                endScreenObject.SetActive(true);
                bottomPanelUI_endscreen.SetActive(true);
                endScreenHomeBtn1.SetActive(true);
                endScreenHomeBtn2.SetActive(false);
                // The win panels are selected either by the recorded WinScreen or by the isWin
                // flag.
                if (GameConstants.currentScreen == ScreensEnum.WinScreen || GameConstants.isWin)
                {
                    backBtn.SetActive(false);
                    feedbackBtn.SetActive(false);
                    GoogleSign_in_button.SetActive(false);
                    GoogleSign_out_button.SetActive(false);
                    BottomMatchUIBtns1.SetActive(true);
                    WinMatchUIScreen.SetActive(true);
                    winScreenObject.SetActive(true);

                    endscreenscript.updateScore();
                    bottomBarBtnObjects.SetActive(true);

                }
                if (GameConstants.currentScreen == ScreensEnum.LoseScreen || !GameConstants.isWin)
                {
                    backBtn.SetActive(false);
                    feedbackBtn.SetActive(false);
                    GoogleSign_in_button.SetActive(false);
                    GoogleSign_out_button.SetActive(false);
                    loseScreenObject.SetActive(true);
                    bottomBarBtnObjects.SetActive(true);
                    BottomMatchUIBtns.SetActive(true);
                    LoseMatchUIScreen.SetActive(true);

                    // The premier knockout lose text replaces the normal lose panel when
                    // MatchManager asks for it.
                    if (MatchManager.premier_lose_text_show)
                    {
                       
                        Debug.Log("if Temp");
                        normal_lose_screen.SetActive(false);
                        premier_knockout_lose_screen.SetActive(true);
                    }
                    else {
                        Debug.Log("else temp");
                        normal_lose_screen.SetActive(true);
                        premier_knockout_lose_screen.SetActive(false);
                    }



                }

            }

            else
            {
                // Final match. Winning it records the trophy and unlocks the next tournament.
                hideAllScreens();
                endScreenObject.SetActive(true);

                if (GameConstants.currentScreen == ScreensEnum.WinScreen || GameConstants.isWin)
                {
                    // Unlock values: 2 marks a tournament as won, 1 marks it as open, -1 as
                    // locked. For example, winning the Tournament2 final stores 2 for Tournament2
                    // and changes Tournament3 from -1 to 1; a Tournament3 already at 1 or 2 is
                    // left alone. Tournament4 has no successor to unlock.
                    if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament1")
                    {
                        tournament_won_number = 1;
                        PlayerPrefs.SetInt("Tournament1 Unlocked", 2);
                        if (PlayerPrefs.GetInt("Tournament2 Unlocked") == -1)
                        {
                            PlayerPrefs.SetInt("Tournament2 Unlocked", 1);
                        }
                    }
                    else if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament2")
                    {
                        Debug.Log("Tournament 2 in progress");
                        tournament_won_number = 2;
                        PlayerPrefs.SetInt("Tournament2 Unlocked", 2);
                        if (PlayerPrefs.GetInt("Tournament3 Unlocked") == -1)
                        {
                            PlayerPrefs.SetInt("Tournament3 Unlocked", 1);
                        }
                    }
                    else if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament3")
                    {
                        Debug.Log("Tournament 3 in progress");
                        tournament_won_number = 3;
                        PlayerPrefs.SetInt("Tournament3 Unlocked", 2);
                        if (PlayerPrefs.GetInt("Tournament4 Unlocked") == -1)
                        {
                            PlayerPrefs.SetInt("Tournament4 Unlocked", 1);
                        }
                    }
                    else if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament4")
                    {
                        Debug.Log("Tournament 4 in progress");
                        tournament_won_number = 4;
                        PlayerPrefs.SetInt("Tournament4 Unlocked", 2);
                    }

                    // This guard counts the trophy once even if showEndScreen runs again for the
                    // same win, for example through Back from settings; loadMenuScreen resets it.
                    if (GameConstants.isFinalTourneyWon == false)
                    {
                        GameConstants.isFinalTourneyWon = true;
                        CareerScript.profileTrophiesWon++;
                    }
                    finalWinScreenBgObject.SetActive(true);
                    // A won final offers no rematch.
                    endScreenRematchBtn.SetActive(false);
                    finalWinSreenObject.SetActive(true);
                }
                if (GameConstants.currentScreen == ScreensEnum.LoseScreen || !GameConstants.isWin)
                {

                    backBtn.SetActive(false);
                    loseScreenObject.SetActive(true);
                    bottomBarBtnObjects.SetActive(true);
                    BottomMatchUIBtns.SetActive(true);
                    LoseMatchUIScreen.SetActive(true);

                    Debug.Log("temp");
                    // Same lose-panel choice as in the non-final branch.
                    if (MatchManager.premier_lose_text_show)
                    {
                        normal_lose_screen.SetActive(false);
                        premier_knockout_lose_screen.SetActive(true);
                    }
                    else
                    {
                        normal_lose_screen.SetActive(true);
                        premier_knockout_lose_screen.SetActive(false);
                    }
                }
            }
        }
        else if (GameConstants.isNetPractice)
        {

            endScreenObject.SetActive(true);
            bottomPanelUI_endscreen.SetActive(true);
            backBtn.SetActive(false);
            feedbackBtn.SetActive(false);
            GoogleSign_in_button.SetActive(false);
            GoogleSign_out_button.SetActive(false);
            // Net practice results have no continue button; only the bottom bar buttons lead on.
            endscreenContinueBtn.SetActive(false);
            bottomBarBtnObjects.SetActive(true);
            // Plain practice shows its score on the lose-style panel. Challenge mode first runs
            // the unlocker, then shows win or lose panels from
            // ChallengeManagerScript.isChallengeWon.
            if (!GameConstants.isChallengeMode)
            {
                endscreenscript.updateScore();
                loseScreenObject.SetActive(true);
                BottomNetPracticeBtns.SetActive(true);
                LoseNetPracticeScreen.SetActive(true);
            }
            else
            {
                challengesdoneunlocker.unLock();
                if (ChallengeManagerScript.isChallengeWon)
                {
                    winScreenObject.SetActive(true);
                    BottomChallengeWinBtns.SetActive(true);
                    WinChallengeUIScreen.SetActive(true);
                }
                else
                {
                    loseScreenObject.SetActive(true);
                    BottomChallengeLoseBtns.SetActive(true);
                    LoseChallengeUIScreen.SetActive(true);
                }
            }
        }

        else if (GameConstants.isGalrotroContest)
        {
            // Contest results reuse the lose panel and add the galrotro result UI and its buttons.
            // Only the sign-in and back buttons are hidden here.
            endScreenObject.SetActive(true);
            loseScreenObject.SetActive(true);
            bottomBarBtnObjects.SetActive(true);
            galrotroMatchResultUI.SetActive(true);
            galrotroMatchResultBtns.SetActive(true);

            GoogleSign_in_button.SetActive(false);
            backBtn.SetActive(false);
            endscreenscript.updateScore();
        }
    }

    /// <summary>
    /// Accepts "NetPractice" or "Challenges"; any other name changes nothing. Both paths clear the
    /// paused, net practice and challenge flags, so the mode screen is not treated as a running
    /// match.
    /// </summary>
    public void loadNetPracticeChallengeScreen(string name)
    {
        if (name == "NetPractice")
        {
            GameConstants.isGamePaused = false;
            GameConstants.isNetPractice = false;
            GameConstants.isChallengeMode = false;
            modeSelectionVisibility("NetPractice");
            // Marks the first tab as active and disables its own button, leaving the challenge
            // button usable.
            tab2Selected.SetActive(false);
            tab1Selected.SetActive(true);
            practiceModeBtn.interactable = false;
            challengeModeBtn.interactable = true;
            practiceMode.SetActive(true);
            challengeMode.SetActive(false);
             backBtn.SetActive(true);
            feedbackBtn.SetActive(true);
            GoogleSign_in_button.SetActive(false);
            GoogleSign_out_button.SetActive(false);
        }
        if (name == "Challenges")
        {
            // modeSelectionVisibility also hides everything and shows impressSelectorsScreen, so
            // these extra calls repeat the same state.
            hideAllScreens();
            GameConstants.isGamePaused = false;
            GameConstants.isNetPractice = false;
            GameConstants.isChallengeMode = false;
            modeSelectionVisibility("ImpresSelector");
            impressSelectorsScreen.SetActive(true);
            backBtn.SetActive(true);
            feedbackBtn.SetActive(true);
            GoogleSign_in_button.SetActive(false);
            GoogleSign_out_button.SetActive(false);



        }
    }

    /// <summary>
    /// Returns to mode selection and clears every mode flag and the final-won guard, so the next
    /// tournament final can award a trophy again.
    /// </summary>
    public void loadMenuScreen()
    {
        
        hideAllScreens();
        GameConstants.isFinalTourneyWon = false;
        GameConstants.isNetPractice = false;
        GameConstants.isChallengeMode = false;
        GameConstants.isGalrotroContest = false;
        matchPlayBtn.SetActive(false);
        if (!_DailyRewardsScreen._inst.Daily_reward_screen.gameObject.activeInHierarchy)
        {
            Debug.Log("GreedyGame FetchFloat 1734 loadMenuScreen");
            GreedyCampaignLoader.FetchFloat(GreedyCampaignLoader.FLOAT_SELECT_MODE);
        }
        // After the profile button has been used, the menu routes to the career screen instead,
        // until Back clears isProfileClicked.
        if (!GameConstants.isProfileClicked)
        {
            // Recording previous as None matters for Back: from here backButtonFunction reaches
            // the branch that loads IntroScene, unless the profile screen is on.
            GameConstants.currentAndPreviousScreen(ScreensEnum.ModeSelectionScreen, ScreensEnum.None);
            menuGameObjectBtns.SetActive(true);
            careerStats.SetActive(true);
            backBtn.SetActive(true);
            feedbackBtn.SetActive(true);
             GoogleSign_in_button.SetActive(true);
            GoogleSign_out_button.SetActive(true);
        }
        else
        {
             modeSelectionVisibility("Career");
        }
        
    }

    /// <summary>
    /// Status 1 opens the contest, or first shows the sign-in terms popup if they have not been
    /// shown. 0 and every other value show the unlock popup with the stored text, and differ only
    /// in the logged event. Setting isFeedbackOn stops Update from handling Escape until
    /// turnOffBack clears it.
    /// </summary>
    public void checkVodaLockedorNot()
    {
        if (GameConstants.VellevikContestUnlockStatus == 1)
        {
            if (GameConstants.signInTermsShown)
            {
                modeSelectionVisibility("GalrotroContest");
            }
            else
            {
                FlurryHelper.LogEvent("Google T&C Popup - Shown");
                GameConstants.isFeedbackOn = true;
            galrotroSignInPopup.SetActive(true);
            }
        }
        else if (GameConstants.VellevikContestUnlockStatus == 0)
        {
            FlurryHelper.LogEvent("Contest Popup - Before");
            vodapopupText.text = GameConstants.VellevikContestUnlockString;
            GameConstants.isFeedbackOn = true;
           galrotroUnlockPopup.SetActive(true);
        }
            else {
                FlurryHelper.LogEvent("Contest Popup - End");

            vodapopupText.text = GameConstants.VellevikContestUnlockString;
            GameConstants.isFeedbackOn = true;
        galrotroUnlockPopup.SetActive(true);

            }
        }

    /// <summary>
    /// The contest flag must be set before StartInGame loads the in-game scene, so that scene and a
    /// later showEndScreen see contest mode.
    /// </summary>
    public void playGalrotroContest()
    {
        GameConstants.isGalrotroContest = true;
        StartCoroutine("StartInGame");
    }

        /// <summary>
        /// Always hides everything first, then shows the panels for the chosen mode and records it
        /// as current, with ModeSelectionScreen as previous so Back returns to the menu. An
        /// unrecognised mode just leaves everything hidden.
        /// </summary>
        public void modeSelectionVisibility(string mode)
    {
        hideAllScreens();
         
        switch (mode)
        {
            case "GalrotroContest":
                FlurryHelper.LogEvent("Select Galrotro Mode");
                GameConstants.currentAndPreviousScreen(ScreensEnum.GalrotroContestScreen, ScreensEnum.ModeSelectionScreen);
                galrotroScreenBtns.SetActive(true);
                break;
            case "Tournament":
                GameConstants.currentAndPreviousScreen(ScreensEnum.TournamentSelectionScreen, ScreensEnum.ModeSelectionScreen);
                FlurryHelper.LogEvent("Select Tournament Mode");
                tournamentGameObjectsBtn.SetActive(true);
                backBtn.SetActive(true);
                feedbackBtn.SetActive(true);
                GoogleSign_in_button.SetActive(false);
                GoogleSign_out_button.SetActive(false);
                
                break;
            case "Career":
                GameConstants.currentAndPreviousScreen(ScreensEnum.CareerScreen, ScreensEnum.ModeSelectionScreen);
                FlurryHelper.LogEvent("Select Profile");
                careerScreenBtn.SetActive(true);
                GoogleSign_in_button.SetActive(false);
                GoogleSign_out_button.SetActive(false);
                break;
            case "NetPractice":
                GameConstants.currentAndPreviousScreen(ScreensEnum.NetPracticeScreen, ScreensEnum.ModeSelectionScreen);
                FlurryHelper.LogEvent("Select Super Scorer Mode");
                    netpracticeGameObjectBtn.SetActive(true);
                GoogleSign_in_button.SetActive(false);
                GoogleSign_out_button.SetActive(false);
                break;

            // Challenge selection is recorded as NetPracticeScreen, the same as net practice.
            case "ImpresSelector":
                // One-shot: notifications are cancelled only the first time after arriving from
                // the start flow marked by IntroScript.
                if (IntroScript.cameFromStart_forPNS)
                {
                    IntroScript.cameFromStart_forPNS = false;
                    Prime31.EtceteraAndroid.cancelAllNotifications();
                }
                GameConstants.currentAndPreviousScreen(ScreensEnum.NetPracticeScreen, ScreensEnum.ModeSelectionScreen);
                FlurryHelper.LogEvent("Select Challenge Mode");
                TransitionEffect._inst.Previous_btn_obj.SetActive(false);
                impressSelectorsScreen.SetActive(true);
                GoogleSign_in_button.SetActive(false);
                GoogleSign_out_button.SetActive(false);
                TransitionEffect._inst. _Start();
                // Entering challenges ends any tournament in progress, so the next tournament pick
                // starts fresh.
                PlayerPrefs.SetString("Tournament in Progress", "None");
                break;

            // Shows the match setup panels without recording a screen, so Back uses whatever was
            // recorded before.
            case "MatchUpScreen":
                matchsetupBtn.SetActive(true);
                playerSettingCanvas.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Stores the chosen tournament, then opens player/team selection only when no tournament is in
    /// progress. The istempTournament check at the end runs either way.
    /// </summary>
    public void tournamentSelectionVisiblity(string tournament)
    {
        GameConstants.currentTournament = tournament;
        feedbackBtn.SetActive(false);
        GoogleSign_in_button.SetActive(false);
        GoogleSign_out_button.SetActive(false);

        if (PlayerPrefs.GetString("Tournament in Progress") == "None")
        {
            hideAllScreens();
            playerTeamSelectBtn.SetActive(true);

            // Only Tournament1 offers random or chosen opponents; for the others those buttons and
            // the opponent selector are hidden. For Tournament1 the continue button starts hidden
            // until an opponent path is used.
            if (tournament != "Tournament1")
            {
                RandomOpponentButton.SetActive(false);
                OpponentSelectButton.SetActive(false);
                Tournament1Script._inst.Select_opponents_down.SetActive(false);
               
            }
            else
            {
                teamSelectionContinueButton.SetActive(false);
            }
            switch (tournament)
            {
                case "Tournament1":
                    GameConstants.currentAndPreviousScreen(ScreensEnum.PlayerSelectionScreen, ScreensEnum.TournamentSelectionScreen);
                    tournament1Btn.SetActive(true);
                    FlurryHelper.LogEvent("Select Tri-Series");
                    // Resets every selection slot to unselected: white text, with circle and patch
                    // at the fixed colour (0.05, 0.2, 0.32, 1). The loop length comes from
                    // selected_circle, so selected_text and selected_patch must be at least as
                    // long.
                    for (int i = 0; i < Tournament1Script._inst.selected_circle.Length; i++)
                    {
                        Tournament1Script._inst.selected_text[i].color = Vector4.one;
                        Tournament1Script._inst.selected_circle[i].color = new Color(0.05f, 0.2f, 0.32f, 1);
                        Tournament1Script._inst.selected_patch[i].color = new Color(0.05f, 0.2f, 0.32f, 1);
                    }
                    break;
                case "Tournament2":
                    GameConstants.currentAndPreviousScreen(ScreensEnum.PlayerSelectionScreen, ScreensEnum.TournamentSelectionScreen);
                    tournament2Btn.SetActive(true);
                    FlurryHelper.LogEvent("Select Champions Cup");
                    for (int i = 0; i < Tournament2Script._inst.selected_circle.Length; i++)
                    {
                        Tournament2Script._inst.selected_text[i].color = Vector4.one;
                        Tournament2Script._inst.selected_circle[i].color = new Color(0.05f, 0.2f, 0.32f, 1);
                        Tournament2Script._inst.selected_patch[i].color = new Color(0.05f, 0.2f, 0.32f, 1);
                    }
                    break;
                case "Tournament3":
                    GameConstants.currentAndPreviousScreen(ScreensEnum.PlayerSelectionScreen, ScreensEnum.TournamentSelectionScreen);
                    tournament3Btn.SetActive(true);
                    FlurryHelper.LogEvent("Select Power Cup");
                    for (int i = 0; i < Tournament3Script._inst.selected_circle.Length; i++)
                    {
                        Tournament3Script._inst.selected_text[i].color = Vector4.one;
                        Tournament3Script._inst.selected_circle[i].color = new Color(0.05f, 0.2f, 0.32f, 1);
                        Tournament3Script._inst.selected_patch[i].color = new Color(0.05f, 0.2f, 0.32f, 1);
                    }
                    break;
                case "Tournament4":
                    GameConstants.currentAndPreviousScreen(ScreensEnum.PlayerSelectionScreen, ScreensEnum.TournamentSelectionScreen);
                    tournament4Btn.SetActive(true);
                    FlurryHelper.LogEvent("Select Premier Knockout");
                    // Tournament4 has no circles to reset, so the loop length comes from
                    // selected_patch.
                    for (int i = 0; i < Tournament4Script1._inst.selected_patch.Length; i++)
                    {
                        Tournament4Script1._inst.selected_text[i].color = Vector4.one;
                        Tournament4Script1._inst.selected_patch[i].color = new Color(0.05f, 0.2f, 0.32f, 1);
                    }
                    break;
            }
        }
        // Set by preMatchScreenVisiblity for a knocked-out player. It is cleared here,
        // PlayerSelectionScreen is recorded, and MenuScene is reloaded; the new Start sees that
        // screen and calls this method again with the stored tournament.
        if (GameConstants.istempTournament)
        {
            GameConstants.istempTournament = false;
            GameConstants.currentAndPreviousScreen(ScreensEnum.PlayerSelectionScreen, ScreensEnum.None);
            StartCoroutine("StartMenuGame");
        }
    }

    IEnumerator StartMenuGame()
    {
        // The load starts first, then hideAllScreens runs. It switches the loading screen off, so
        // showing the loading screen has to come after it.
        AsyncOperation async = Application.LoadLevelAsync("MenuScene");
        hideAllScreens();
        loadingScreen.SetActive(true);
        yield return async;

    }

    /// <summary>
    /// Outside net practice, shows the pre-match setup for the tournament in progress. From net
    /// practice it goes back to the main menu.
    /// </summary>
    public void preMatchScreenVisiblity()
    {
        if (!GameConstants.isNetPractice)
        {
            hideAllScreens();
            matchsetupBtn.SetActive(true);
            // A knocked-out player gets neither play nor back. istempTournament makes the next
            // tournamentSelectionVisiblity reload the menu scene.
            if (!GameConstants.isKnockedOut)
            {
                matchPlayBtn.SetActive(true);
                backBtn.SetActive(true);
            }
            else
            {
                GameConstants.istempTournament = true;
                matchPlayBtn.SetActive(false);
                backBtn.SetActive(false);

            }
            feedbackBtn.SetActive(false);
            GoogleSign_in_button.SetActive(false);
            GoogleSign_out_button.SetActive(false);
            GameConstants.currentAndPreviousScreen(ScreensEnum.PreMatchSelectionScreen, ScreensEnum.TournamentSelectionScreen);
            Debug.Log("Pre match visibility " + PlayerPrefs.GetString("Tournament in Progress"));

            // "None" or an unknown value matches no case, so only the shared setup panel is shown.
            switch (PlayerPrefs.GetString("Tournament in Progress"))
            {
                case "Tournament1":
                    tournament1MatchUpButton.SetActive(true);
                    break;
                case "Tournament2":
                    tournament2MatchUpButton.SetActive(true);
                    break;
                case "Tournament3":
                    tournament3MatchUpButton.SetActive(true);
                    break;
                case "Tournament4":
                    tournament4MatchUpButton.SetActive(true);
                    break;
                default:
                    break;
            }
        }
        else loadMenuScreen();
    }

    /// <summary>
    /// Logs a start event named after tournament, round and match, then loads the tutorial for
    /// players who have not seen it, otherwise the match. matchesPlayed counts finished matches, so
    /// for example Tournament2 with currentRound 2 and matchesPlayed 3 logs "CC - Round 2 - Match 4
    /// Start".
    /// </summary>
    public void LoadMatchScreen()
    {
        switch (PlayerPrefs.GetString("Tournament in Progress"))
        {
            case "Tournament1":
                if (GameConstants.currentRound == 1)
                {
                    if (GameConstants.matchesPlayed == 0)
                    {
                        FlurryHelper.LogEvent("TS - Match 1 Start");
                    }
                    if (GameConstants.matchesPlayed == 1)
                    {
                        FlurryHelper.LogEvent("TS - Match 2 Start");
                    }
                    if (GameConstants.matchesPlayed == 2)
                    {
                        FlurryHelper.LogEvent("TS - Match 3 Start");
                    }
                    if (GameConstants.matchesPlayed == 3)
                    {
                        FlurryHelper.LogEvent("TS - Match 4 Start");
                    }
                }
                else if (GameConstants.currentRound == 2)
                {
                    FlurryHelper.LogEvent("TS - Final Start");
                }
                break;
            case "Tournament2":
                if (GameConstants.currentRound == 1)
                {
                    if (GameConstants.matchesPlayed == 0)
                    {
                        FlurryHelper.LogEvent("CC - Round 1 - Match 1 Start");
                    }
                    if (GameConstants.matchesPlayed == 1)
                    {
                        FlurryHelper.LogEvent("CC - Round 1 - Match 2 Start");
                    }
                    if (GameConstants.matchesPlayed == 2)
                    {
                        FlurryHelper.LogEvent("CC - Round 1 - Match 3 Start");
                    }
                    if (GameConstants.matchesPlayed == 3)
                    {
                        FlurryHelper.LogEvent("CC - Round 1 - Match 4 Start");
                    }
                    if (GameConstants.matchesPlayed == 4)
                    {
                        FlurryHelper.LogEvent("CC - Round 1 - Match 5 Start");
                    }
                    if (GameConstants.matchesPlayed == 5)
                    {
                        FlurryHelper.LogEvent("CC - Round 1 - Match 6 Start");
                    }
                    if (GameConstants.matchesPlayed == 6)
                    {
                        FlurryHelper.LogEvent("CC - Round 1 - Match 7 Start");
                    }
                }
                else if (GameConstants.currentRound == 2)
                {
                    if (GameConstants.matchesPlayed == 0)
                    {
                        FlurryHelper.LogEvent("CC - Round 2 - Match 1 Start");
                    }
                    if (GameConstants.matchesPlayed == 1)
                    {
                        FlurryHelper.LogEvent("CC - Round 2 - Match 2 Start");
                    }
                    if (GameConstants.matchesPlayed == 2)
                    {
                        FlurryHelper.LogEvent("CC - Round 2 - Match 3 Start");
                    }
                    if (GameConstants.matchesPlayed == 3)
                    {
                        FlurryHelper.LogEvent("CC - Round 2 - Match 4 Start");
                    }
                    if (GameConstants.matchesPlayed == 4)
                    {
                        FlurryHelper.LogEvent("CC - Round 2 - Match 5 Start");
                    }
                }
                else if (GameConstants.currentRound == 3)
                {
                    FlurryHelper.LogEvent("CC - Semi-Final Start");
                }
                else if (GameConstants.currentRound == 4)
                {
                    FlurryHelper.LogEvent("CC - Final Start");
                }
                break;
            // In round 1, Tournament2Script._Nextqualifier picks which qualifier group the event
            // names. Tournament4, "None" and any unlisted round or match count log nothing.
            case "Tournament3":
                if (GameConstants.currentRound == 1)
                {
                    if (Tournament2Script._Nextqualifier == false)
                    {
                        if (GameConstants.matchesPlayed == 0)
                        {
                            FlurryHelper.LogEvent("PC - Qualifier 1 - Match 1 Start");
                        }
                        if (GameConstants.matchesPlayed == 1)
                        {
                            FlurryHelper.LogEvent("PC - Qualifier 1 - Match 2 Start");
                        }
                        if (GameConstants.matchesPlayed == 2)
                        {
                            FlurryHelper.LogEvent("PC - Qualifier 1 - Match 3 Start");
                        }
                        if (GameConstants.matchesPlayed == 3)
                        {
                            FlurryHelper.LogEvent("PC - Qualifier 1 - Match 4 Start");
                        }
                        if (GameConstants.matchesPlayed == 4)
                        {
                            FlurryHelper.LogEvent("PC - Qualifier 1 - Match 5 Start");
                        }
                        if (GameConstants.matchesPlayed == 5)
                        {
                            FlurryHelper.LogEvent("PC - Qualifier 1 - Match 6 Start");
                        }
                        if (GameConstants.matchesPlayed == 6)
                        {
                            FlurryHelper.LogEvent("PC - Qualifier 1 - Match 7 Start");
                        }
                    }
                    else
                    {
                        if (GameConstants.matchesPlayed == 0)
                        {
                            FlurryHelper.LogEvent("PC - Qualifier 2 - Match 1 Start");
                        }
                        if (GameConstants.matchesPlayed == 1)
                        {
                            FlurryHelper.LogEvent("PC - Qualifier 2 - Match 2 Start");
                        }
                        if (GameConstants.matchesPlayed == 2)
                        {
                            FlurryHelper.LogEvent("PC - Qualifier 2 - Match 3 Start");
                        }
                        if (GameConstants.matchesPlayed == 3)
                        {
                            FlurryHelper.LogEvent("PC - Qualifier 2 - Match 4 Start");
                        }
                        if (GameConstants.matchesPlayed == 4)
                        {
                            FlurryHelper.LogEvent("PC - Qualifier 2 - Match 5 Start");
                        }
                        if (GameConstants.matchesPlayed == 5)
                        {
                            FlurryHelper.LogEvent("PC - Qualifier 2 - Match 6 Start");
                        }
                        if (GameConstants.matchesPlayed == 6)
                        {
                            FlurryHelper.LogEvent("PC - Qualifier 2 - Match 7 Start");
                        }
                    }
                }
                else if (GameConstants.currentRound == 2)
                {
                    FlurryHelper.LogEvent("PC - Semi Final Start");
                }
                else if (GameConstants.currentRound == 3)
                {
                    FlurryHelper.LogEvent("PC - Final Start");
                }
                break;
            default:
                break;
        }

        // A TutorialSeen value of 0 sends the player to the tutorial scene instead of the match.
        if (GameConstants.TutorialSeen == 0)
        {
            StartCoroutine(StartTutorial());
        }
        else
        {


            StartCoroutine("StartInGame");
        }
    }

    /// <summary>
    /// Removes all floats and then fetches FLOAT_IN_GAME, so only that one is requested for the
    /// match. isBackLeft stays false while loading, so Update ignores Escape until the load
    /// finishes and the coroutine resumes.
    /// </summary>
    IEnumerator StartInGame()
    {
        AsyncOperation async = Application.LoadLevelAsync("InGameScene");
        hideAllScreens();
        GreedyCampaignLoader.RemoveAllFloat();
        GreedyCampaignLoader.FetchFloat(GreedyCampaignLoader.FLOAT_IN_GAME);
        GameConstants.isBackLeft = false;
        loadingScreen.SetActive(true);
        yield return async;
        GameConstants.isBackLeft = true;
    }

    /// <summary>
    /// Both handlers remove both subscriptions, so whichever event arrives first settles
    /// isInterstitialLoaded for that load. Failure marks no ad ready.
    /// </summary>
    static void HandleonInterstitialFailedEvent()
    {
        MoPubManager.onInterstitialFailedEvent -= HandleonInterstitialFailedEvent;
        MoPubManager.onInterstitialLoadedEvent -= HandleonInterstitialLoadedEvent;
        isInterstitialLoaded = false;
    }

    /// <summary>
    /// Marks an ad as ready; showEndScreen shows it and clears the flag.
    /// </summary>
    static void HandleonInterstitialLoadedEvent()
    {
        MoPubManager.onInterstitialFailedEvent -= HandleonInterstitialFailedEvent;
        MoPubManager.onInterstitialLoadedEvent -= HandleonInterstitialLoadedEvent;
        isInterstitialLoaded = true;
    }

    /// <summary>
    /// Same order as the other loaders: start the load, hide the panels, then show the loading
    /// screen.
    /// </summary>
    IEnumerator StartTutorial()
    {
        AsyncOperation async = Application.LoadLevelAsync("Tutorial");
        hideAllScreens();
        loadingScreen.SetActive(true);
        yield return async;
    }

    /// <summary>
    /// Recorded with PreMatchSelectionScreen as previous. Back then reaches the BookieScreen branch
    /// of backButtonFunction and rebuilds the pre-match screen.
    /// </summary>
    public void showBookieScreen()
    {
        hideAllScreens();
        GameConstants.currentAndPreviousScreen(ScreensEnum.BookieScreen, ScreensEnum.PreMatchSelectionScreen);
        matchsetupBtn.SetActive(true);
        bookieScreenObject.SetActive(true);
    }

    /// <summary>
    /// Sets isProfileClicked, which makes loadMenuScreen go to the career screen until Back resets
    /// it. No screen is recorded here.
    /// </summary>
    public void showProfilePanel()
    {
        hideAllScreens();
        GameConstants.isProfileClicked = true;
        feedbackBtn.SetActive(false);
        GoogleSign_in_button.SetActive(false);
        GoogleSign_out_button.SetActive(false);
        profilePanelObject.SetActive(true);
    }

    /// <summary>
    /// Opens on top of the current panels without hiding them. Back from settings runs
    /// showEndScreen.
    /// </summary>
    public void showSettings()
    {
        GameConstants.currentAndPreviousScreen(ScreensEnum.SettingsScreen, ScreensEnum.None);
        backBtn.SetActive(true);
        settingsObject.SetActive(true);
    }

    /// <summary>
    /// The promo and menu selection screens toggle only against each other; hideAllScreens leaves
    /// both alone.
    /// </summary>
    public void showPromoScreen()
    {
        promoScreen.SetActive(true);
        menuselectionScreen.SetActive(false);
    }

    public void showMenuSelectionScreen()
    {
        promoScreen.SetActive(false);
        menuselectionScreen.SetActive(true);
    }

    /// <summary>
    /// Switches off the shared screen panels, but not back, feedback, sign-in, play, promo or popup
    /// objects, which callers set for each screen. It also removes every float, so any float a
    /// screen needs must be fetched after this call.
    /// </summary>
    void hideAllScreens()
    {
        careerStats.SetActive(false);
        menuGameObjectBtns.SetActive(false);
        netpracticeGameObjectBtn.SetActive(false);
        tournamentGameObjectsBtn.SetActive(false);
        playerTeamSelectBtn.SetActive(false);
        tournament1Btn.SetActive(false);
        tournament2Btn.SetActive(false);
        tournament3Btn.SetActive(false);
        tournament4Btn.SetActive(false);
        matchsetupBtn.SetActive(false);
        careerScreenBtn.SetActive(false);
        playerSettingCanvas.SetActive(false);
        tournament1MatchUpButton.SetActive(false);
        tournament2MatchUpButton.SetActive(false);
        tournament3MatchUpButton.SetActive(false);
        tournament4MatchUpButton.SetActive(false);
        winScreenObject.SetActive(false);
        loseScreenObject.SetActive(false);
        bottomBarBtnObjects.SetActive(false);
        profilePanelObject.SetActive(false);
        endScreenObject.SetActive(false);
        finalWinSreenObject.SetActive(false);
        settingsObject.SetActive(false);
        bookieScreenObject.SetActive(false);
        finalWinScreenBgObject.SetActive(false);
        loadingScreen.SetActive(false);


        BottomMatchUIBtns.SetActive(false);
        BottomNetPracticeBtns.SetActive(false);
        LoseMatchUIScreen.SetActive(false);
        LoseNetPracticeScreen.SetActive(false);
        BottomChallengeWinBtns.SetActive(false);
        BottomChallengeLoseBtns.SetActive(false);
        WinMatchUIScreen.SetActive(false);
        WinChallengeUIScreen.SetActive(false);
        LoseChallengeUIScreen.SetActive(false);

        galrotroScreenBtns.SetActive(false);
        galrotroMatchResultUI.SetActive(false);
        galrotroMatchResultBtns.SetActive(false);

        impressSelectorsScreen.SetActive(false);
        GreedyCampaignLoader.RemoveAllFloat();
    }


    /// <summary>
    /// Clears the popup flag that blocks Escape handling in Update.
    /// </summary>
    public void turnOffBack()
    {
        GameConstants.isFeedbackOn = false;
    }
    /// <summary>
    /// Branches are tested in order and only the first match runs. For example, on
    /// PlayerSelectionScreen with TournamentSelectionScreen as previous, the second branch shows
    /// the tournament list and records TournamentSelectionScreen with previous None; a further Back
    /// then matches the first branch through currentScreen and returns to the menu. Screens
    /// matching no branch are left unchanged.
    /// </summary>
    public void backButtonFunction()
    {
        Debug.Log("BACK BUTTON CLICKED"+GameConstants.previousScreen);
        if (GameConstants.previousScreen == ScreensEnum.ModeSelectionScreen || GameConstants.currentScreen == ScreensEnum.TournamentSelectionScreen)
        {
            hideAllScreens();
            loadMenuScreen();
            
            // The profile path is cleared after loadMenuScreen has already used it. A Back that
            // lands here therefore still reaches the career screen if the profile was opened, and
            // the next menu visit does not.
            GameConstants.isProfileClicked = false;
        }
        else if (GameConstants.previousScreen == ScreensEnum.TournamentSelectionScreen || GameConstants.currentScreen == ScreensEnum.PreMatchSelectionScreen || GameConstants.currentScreen == ScreensEnum.PlayerSelectionScreen || GameConstants.currentScreen == ScreensEnum.OpponentSelectionScreen)
        {
            GameConstants.currentAndPreviousScreen(ScreensEnum.TournamentSelectionScreen, ScreensEnum.None);
            hideAllScreens();
            feedbackBtn.SetActive(true);
              // The sign-in button is switched on here and off again at the end of this branch, so
              // only the sign-out button stays visible.
              GoogleSign_in_button.SetActive(true);
            GoogleSign_out_button.SetActive(true);
            tournamentGameObjectsBtn.SetActive(true);
            matchPlayBtn.SetActive(false);
            teamSelectionContinueButton.SetActive(false);
            RandomOpponentButton.SetActive(false);
            OpponentSelectButton.SetActive(false);
            Tournament1Script._inst.Select_opponents_down.SetActive(false);
            GoogleSign_in_button.SetActive(false);
        }
        else if (GameConstants.currentScreen == ScreensEnum.ModeSelectionScreen && !GameConstants.isProfileScreenOn)
        {
            print("to intro");
            hideAllScreens();
            Application.LoadLevel("IntroScene");
        }
        else if (GameConstants.currentScreen == ScreensEnum.SettingsScreen)
        {
            hideAllScreens();
            showEndScreen();
        }
        else if (GameConstants.currentScreen == ScreensEnum.BookieScreen)
        {
            hideAllScreens();
            preMatchScreenVisiblity();
        }
    }

    /// <summary>
    /// 1 shows group 1 and 2 hides it; any other value leaves the animator unchanged.
    /// </summary>
    public void changeTriNationsGroup(int value)
    {
        switch (value)
        {
            case 1:
                tournament1PlayerAnimator.SetBool("isGroup1Shown", true);
                break;
            case 2:
                tournament1PlayerAnimator.SetBool("isGroup1Shown", false);
                break;
        }
    }

    /// <summary>
    /// Same mapping as changeTriNationsGroup, applied to the tournament3 animator.
    /// </summary>
    public void changeWorldMastersGroup(int value)
    {
        switch (value)
        {
            case 1:
                tournament3PlayerAnimator.SetBool("isGroup1Shown", true);
                break;
            case 2:
                tournament3PlayerAnimator.SetBool("isGroup1Shown", false);
                break;
        }
    }

    /// <summary>
    /// Escape is ignored entirely while the shop screen is open. It also needs isBackLeft set and
    /// no feedback popup open; the key-up check sets isBackLeft again after each release.
    /// </summary>
    void Update()
    {       
        if (!GameConstants.isShopScreenOn)
        {
            if (GameConstants.isBackLeft && !GameConstants.isFeedbackOn && Input.GetKeyDown(KeyCode.Escape))
            {
                
                Debug.Log("ESC pressed on MenuVisibility");
                // The open overlays are checked in priority order, and the first one found
                // consumes the key press; backButtonFunction is the fallback when none is open.
                if (SuperScorer_team_selection._inst.Back_superScorer.activeInHierarchy == true)
                {
                    Debug.Log("ESC pressed on MenuVisibility 6");
                    SuperScorer_team_selection._inst.Back_SuperScorer();
                }
                else if (_DailyRewardsScreen._inst.Daily_reward_screen.gameObject.activeInHierarchy)
                {
                    Debug.Log("ESC pressed on MenuVisibility 5");
                    _DailyRewardsScreen._inst.Daily_reward_screen.gameObject.SetActive(false);
                    onDailyRewardClose();
                }
                else if (premier_knockout_description_screen.transform.localScale.x > 9)
                {
                    Debug.Log("ESC pressed on MenuVisibility 4");
                    Knockout_setup._inst.Close_description_screen();
                }
                else if (TransitionEffect._inst.Challenge_screen.activeInHierarchy)
                {
                    Debug.Log("ESC pressed on MenuVisibility 3");
                    TransitionEffect._inst.Close_description_screen();
                }
                

               
                else if (new_screen_premier_knockout.activeInHierarchy)
                {
                    Debug.Log("ESC pressed on MenuVisibility 2");
                    new_screen_premier_knockout.SetActive(false);
                    backButtonFunction();
                    new_screen_premier_knockout.SetActive(true);
                }
                else 
                {
                    Debug.Log("ESC pressed on MenuVisibility 1");
                    // Cleared before navigating so the same press cannot trigger a second Back;
                    // the key-up handler below sets it again.
                    GameConstants.isBackLeft = false;
                    backButtonFunction();
                }


            }

            if (Input.GetKeyUp(KeyCode.Escape))
            {
                Debug.Log("ESC up on MenuVisibilityScript");
                GameConstants.isBackLeft = true;
            }
        }
    }

    /// <summary>
    /// Lets Tournament1Script continue with a random opponent, then hides both opponent choice
    /// buttons and the selector so they cannot be used again.
    /// </summary>
    public void RandomOpponent()
    {
        Tournament1Script._inst.continueClicked();
        RandomOpponentButton.SetActive(false);
        OpponentSelectButton.SetActive(false);
        Tournament1Script._inst.Select_opponents_down.SetActive(false);
        FlurryHelper.LogEvent("TS - Select Random Opponents");
    }
}
