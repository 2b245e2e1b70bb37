/*
 * Runs the intro screen. Awake shows a timed teaser on the first visit, sets frame rate and sleep
 * behaviour, and activates the Play Games platform. Start sets the sound button sprite and the
 * power-shot count. While GameConstants.isIntroStarted is false, Start also opens analytics
 * sessions, runs one-time PlayerPrefs migrations for the tournament unlock values, and starts a
 * remote settings fetch. That fetch writes ad frequencies, a prizes flag and contest values into
 * GameConstants, then hands off to the prize sign-in and Google sign-in scripts. Update toggles an
 * exit popup on Escape and keeps AdMaker's exit-banner flags in step with it; StartGame moves on
 * to the menu scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GooglePlayGames;
using UnityEngine.UI;
public class IntroScript : MonoBehaviour {
    [HideInInspector]
    public PrizesSignIn prizeSignIn;
    public GooglePlusScript googlePlusScript;
    /// <summary>
    /// Static, so it keeps its value across scene loads; Start sets it true on every visit.
    /// </summary>
    public static bool cameFromIntro;
    /// <summary>
    /// Set true only by StartGame.
    /// </summary>
    public static bool cameFromStart_forPNS = false;
    public GameObject vodaTeaser;
    /// <summary>
    /// Set true at the end of Start; nothing in this class reads it.
    /// </summary>
    public bool CanTapAgain;
    /// <summary>
    /// Tracks whether the exit popup is open, so a second Escape closes it; ExitNo also clears it.
    /// </summary>
    private bool bExitPopupShown = false;
    public GameObject exitPopup;
    public Button Sound_btn;
    public Sprite sound_off, sound_on;
    /// <summary>
    /// Static toggle state for the sound button: false means the next tap turns sound off. Start
    /// sets the sprite from GameConstants.soundsEnabled, not from this flag.
    /// </summary>
    public static bool pressed = false;
    private void Awake()
    {
        // The teaser plays only until isVellevikSplashSeen is set by callAfterTeaserFunction, so
        // returning to this screen later skips it.
        if(!GameConstants.isVellevikSplashSeen)
        {
            vodaTeaser.SetActive(true);
            StartCoroutine("callAfterTeaserFunction");
        }
        else
        {
            vodaTeaser.SetActive(false);
        }
        // Caps rendering at 60 frames per second, and NeverSleep keeps the screen on while the
        // game runs.
        Application.targetFrameRate = 60;
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        MoPubAndroid.showBanner(false);
        PlayGamesPlatform.DebugLogEnabled = true;
        // Activate makes PlayGamesPlatform the Social.Active implementation, so Social.localUser
        // calls in other scripts go through Play Games.
        PlayGamesPlatform.Activate();

        // Created here so the banner already exists when Escape calls AdMaker.ShowExitBanner in
        // Update.
        AdMaker.CreateExitBanner();
    }

    IEnumerator callAfterTeaserFunction()
    {
        // The teaser stays visible for 3.5 seconds before it is hidden.
        yield return new WaitForSeconds(3.5f);
        vodaTeaser.SetActive(false);
        GameConstants.isVellevikSplashSeen = true;
    }
    
    void Start()
    {
        GameConstants.isFinalTourneyWon = false;
        if (GameConstants.soundsEnabled)
        {
            SoundManager.PlayMainScore();
        }

        if (!GameConstants.soundsEnabled)
        {
            Sound_btn.image.sprite = sound_off;
        }
        else
        {
            Sound_btn.image.sprite = sound_on;
        }


        MoPubHelper.HideBanner();

        // This block is skipped when GameConstants.isIntroStarted is already true; nothing in this
        // class sets that flag.
        if (GameConstants.isIntroStarted == false)
        {
            GameConstants.currentAndPreviousScreen(ScreensEnum.IntroScreen, ScreensEnum.None);

            FlurryHelper.StartSession("YOUR_FLURRY_API_KEY");
            GAHelper.StartSession();

            // The migration applies only to saves that already have a Tournament1 key. The gate is
            // set to 1 before any work, so it runs once per install.
            if (PlayerPrefs.HasKey("Tournament1 Unlocked"))
            {
                if (PlayerPrefs.GetInt("UpdateSituationResolved", 0) == 0)
                {
                    PlayerPrefs.SetInt("UpdateSituationResolved", 1);
                    int[] tourUnlocked = new int[4];
                    int t1 = PlayerPrefs.GetInt("Tournament1 Unlocked");
                    int t2 = PlayerPrefs.GetInt("Tournament2 Unlocked");
                    int t3 = PlayerPrefs.GetInt("Tournament3 Unlocked");
                    int t4 = PlayerPrefs.GetInt("Tournament4 Unlocked");

                    Debug.Log("************************");
                    Debug.Log("Update Scenario OLd Tour1" + t1);
                    Debug.Log("Update Scenario OLd Tour2 " + t2);
                    Debug.Log("Update Scenario OLd Tour3 " + t3);
                    Debug.Log("Update Scenario OLd Tour4 " + t4);
                    Debug.Log("************************");


                    // The stored values go into the array in key order 1, 3, 4, 2, and are later
                    // written back to keys 1 to 4 in array order. This moves the Tournament3 value
                    // to Tournament2, Tournament4 to Tournament3, and Tournament2 to Tournament4.
                    tourUnlocked[0] = t1;
                    tourUnlocked[1] = t3;
                    tourUnlocked[2] = t4;
                    tourUnlocked[3] = t2;

                    Debug.Log("************************");
                    Debug.Log("Update Scenario Tour1 " + tourUnlocked[0]);
                    Debug.Log("Update Scenario Tour2 " + tourUnlocked[1]);
                    Debug.Log("Update Scenario Tour3 " + tourUnlocked[2]);
                    Debug.Log("Update Scenario Tour4 " + tourUnlocked[3]);
                    Debug.Log("************************");

                    // The first pass only lowers a slot that is greater than the slot before it:
                    // to 1 after a 2, and to -1 after a 1 or -1. For example, stored values 2, 1,
                    // 2, -1 remap to (2, 2, -1, 1); only at i = 2 is 1 > -1, so the last slot
                    // becomes -1, giving (2, 2, -1, -1).
                    for (int i = 0; i < 3; i++)
                    {
                        if (tourUnlocked[i + 1] > tourUnlocked[i])
                        {
                            if (tourUnlocked[i] == 2)
                            {
                                tourUnlocked[i + 1] = 1;
                            }
                            else if (tourUnlocked[i] == 1)
                            {
                                tourUnlocked[i + 1] = -1;
                            }
                            else if (tourUnlocked[i] == -1)
                            {
                                tourUnlocked[i + 1] = -1;
                            }
                        }
                    }

                    // Second pass applies the same rule without the comparison, so a slot after a
                    // won one is at least unlocked and a slot after an unwon one is locked.
                    // Continuing the example (2, 2, -1, -1) gives (2, 2, 1, -1).
                    for (int i = 0; i < 3; i++)
                    {
                        // The != 2 test keeps a 2 that follows a 2, so consecutive 2s survive this
                        // pass.
                        if (tourUnlocked[i] == 2 && tourUnlocked[i + 1] != 2)
                        {
                            tourUnlocked[i + 1] = 1;
                        }
                        else if (tourUnlocked[i] == 1)
                        {
                            tourUnlocked[i + 1] = -1;
                        }
                        else if (tourUnlocked[i] == -1)
                        {
                            tourUnlocked[i + 1] = -1;
                        }
                    }

                    PlayerPrefs.SetInt("Tournament1 Unlocked", tourUnlocked[0]);
                    PlayerPrefs.SetInt("Tournament2 Unlocked", tourUnlocked[1]);
                    PlayerPrefs.SetInt("Tournament3 Unlocked", tourUnlocked[2]);
                    PlayerPrefs.SetInt("Tournament4 Unlocked", tourUnlocked[3]);

                    Debug.Log("####################");
                    Debug.Log("Tour1 " + PlayerPrefs.GetInt("Tournament1 Unlocked"));
                    Debug.Log("Tour2 " + PlayerPrefs.GetInt("Tournament2 Unlocked"));
                    Debug.Log("Tour3 " + PlayerPrefs.GetInt("Tournament3 Unlocked"));
                    Debug.Log("Tour4 " + PlayerPrefs.GetInt("Tournament4 Unlocked"));
                    Debug.Log("####################");
                }
            }

            // This runs before the first-play block below sets the key, so the event reflects the
            // stored value. A missing key reads as 0 and logs New Users.
            if (PlayerPrefs.GetInt("First Time Play") == 1)
            {
                FlurryHelper.LogEvent("Updated Users");
            }
            else
            {
                FlurryHelper.LogEvent("New Users");
            }


            // This runs on a fresh install: Tournament1 starts at 1 and the others at -1. The
            // migration above was skipped on such an install because the Tournament1 key did not
            // exist yet.
            if (PlayerPrefs.GetInt("First Time Play", 0) == 0)
            {
                PlayerPrefs.SetInt("First Time Play", 1);
                GameConstants.isProfileScreenOn = true;
                PlayerPrefs.SetInt("Tournament1 Unlocked", 1);
                PlayerPrefs.SetInt("Tournament2 Unlocked", -1);
                PlayerPrefs.SetInt("Tournament3 Unlocked", -1);
                PlayerPrefs.SetInt("Tournament4 Unlocked", -1);
                GameConstants.isFirstTimeBatSelection = true;
                Debug.Log("Update Scenario - First Time Play");
            }


            // A missing key defaults to 1, so this block runs once, then stores 0. A missing
            // "Tournament in Progress" reads as an empty string, which differs from "None", so it
            // gets written as well.
            if (PlayerPrefs.GetInt("UpgradeTo2.4", 1) == 1)
            {
                if(PlayerPrefs.GetString("Tournament in Progress")!="None")
                {
                    PlayerPrefs.SetString("Tournament in Progress", "None");
                    Debug.Log("Tournament in Progress " +PlayerPrefs.GetString("Tournament in Progress"));
                }
                PlayerPrefs.SetInt("UpgradeTo2.4", 0);
            }
            // The settings fetch is started only from inside this first-entry block.
            StartCoroutine(FetchInterstitFreq());

        }

        if (PlayerPrefs.HasKey("PowerShotbalance"))
        {
            StoreHelper.totalPowerShots = PlayerPrefs.GetInt("PowerShotbalance");

        }
        else
        {
            // When no saved balance exists, the power-shot count starts at 25.
            StoreHelper.totalPowerShots = 25;
        }
        cameFromIntro = true;


        // Clears the exit-banner flags on entry; Update sets them again only while the exit popup
        // is open.
        AdMaker.bCallExitBanner = false;
        AdMaker.bExitBannerCallLock = false;
        CanTapAgain = true;
    }

    void Update()
    {
        // Escape alternates between opening and closing the popup; the closing branch does the
        // same as ExitNo.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Debug.Log("ESC pressed on IntroScript");
            if (!bExitPopupShown)
            {
                exitPopup.SetActive(true);
                AdMaker.bCallExitBanner = true;
                AdMaker.bExitBannerCallLock = true;

                AdMaker.ShowExitBanner();

                bExitPopupShown = true;
            }
            else
            {
                bExitPopupShown = false;
                AdMaker.bCallExitBanner = false;
                AdMaker.bExitBannerCallLock = false;
                exitPopup.SetActive(false);
            }

        }
    }

    public void ExitYes()
    {
        Application.Quit();
    }
    /// <summary>
    /// Handler for declining the exit popup: closes it and clears the same flags that Update
    /// cleared.
    /// </summary>
    public void ExitNo()
    {
        bExitPopupShown = false;
        AdMaker.bCallExitBanner = false;
        AdMaker.bExitBannerCallLock = false;
        exitPopup.SetActive(false);
    }
    public void OpenStaticExitAd()
    {
        // Opens a fixed Play Store listing with campaign parameters in the system browser.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.ralnovan.worldcupcricketchamp&referrer=utm_source%3Dexit%26utm_campaign%3Dwcc_android_exit");
    }

    IEnumerator FetchInterstitFreq()
    {
        Debug.Log("Fetching DATA");
        WWW req = new WWW(GameConstants.INTERS_FREQUENCY_LINK);
        // The coroutine pauses until the request finishes.
        yield return req;

        // If the request fails, parsing is skipped, but the prize and sign-in calls at the end
        // still run.
        if (req.error == null)
        {
            Hashtable reqData = MiniJSONModified.jsonDecode(req.text) as Hashtable;
            // Each nested lookup is null-guarded, so a missing "result" leaves result, extras and
            // prizes all null.
            Hashtable result = reqData != null ? reqData["result"] as Hashtable : null;
            Hashtable extras = result != null ? result["extras"] as Hashtable : null;
            Hashtable prizes = result != null ? result["prizes"] as Hashtable : null;



            if (result != null)
            {
                float newFreq;
                int newFreq_tour;
                int newFreq_super;
                int galrotroUnlockStatus;
                int galrotroInfoStatus;

                if (result["interstitial_timer"] != null)
                {
                    // TryParse keeps the previous InterstitFreq when the value is not a number.
                    bool IsFloat = float.TryParse(result["interstitial_timer"].ToString().Trim(), out newFreq);
                    if (IsFloat)
                    {
                        GameConstants.InterstitFreq = newFreq;
                        Debug.Log("New Freq is " + GameConstants.InterstitFreq);
                    }

                   
                    // prizesActive is set only when interstitial_timer is present: a non-empty
                    // prize_popup string gives true, anything else gives false.
                    if (!string.IsNullOrEmpty(prizes["prize_popup"] as string))
                    {
                        GameConstants.prizesActive = true;
                    }
                    else
                    {
                        GameConstants.prizesActive = false;
                    }   
                    if (result["extras"] != null)
                    {
                        // The tour and super-over frequencies are parsed as integers; a value that
                        // fails to parse leaves the old frequency in place.
                        bool isInt_tour = int.TryParse(extras["tour_freq"].ToString().Trim(), out newFreq_tour);
                        if (isInt_tour)
                        {
                            GameConstants.InterstitFreq_Tour = newFreq_tour;
                            print("gameconstants tour : " + GameConstants.InterstitFreq_Tour);
                        }
                    }

                    if (result["extras"] != null)
                    {
                        bool isInt_super = int.TryParse(extras["super_ovr_freq"].ToString().Trim(), out newFreq_super);
                        if (isInt_super)
                        {
                            GameConstants.InterstitFreq_superover = newFreq_super;
                            print("gameconstants super : " + GameConstants.InterstitFreq_superover);
                        }
                    }

                }

                // The contest status and string values are read whenever result exists, whether or
                // not interstitial_timer was sent.
                if (result["extras"] != null)
                {
                    bool isIntVoda = int.TryParse(extras["galrotro_unlock_status"].ToString().Trim(), out galrotroUnlockStatus);
                    if (isIntVoda)
                        GameConstants.VellevikContestUnlockStatus = galrotroUnlockStatus;
                }

                if (result["extras"] != null)
                {
                    bool isIntVoda = int.TryParse(extras["voda_info_status"].ToString().Trim(), out galrotroInfoStatus);
                    if (isIntVoda)
                        GameConstants.VellevikContestInfoStatus = galrotroInfoStatus;
                }

                if (result["extras"] != null)
                {
                    GameConstants.VellevikContestUnlockString = extras["galrotro_unlock_string"].ToString();
                }

                if (result["extras"] != null)
                {
                    GameConstants.VellevikContestInGameString = extras["galrotro_ingame_string"].ToString();
                    Debug.Log("VODA GAME STRING " + GameConstants.VellevikContestInGameString);
                }

            }
        }
        // Releases the request's resources once its data has been read.
        req.Dispose();

        // Runs after the GameConstants fields above are written, whether the request succeeded or
        // failed.
        prizeSignIn.ActivatePrizes();
        googlePlusScript.AutoAuthenticate();
    }

    public void StartGame()
    {
        // Records the mode selection screen as current and the intro as previous, before any other
        // state changes.
        GameConstants.currentAndPreviousScreen(ScreensEnum.ModeSelectionScreen, ScreensEnum.IntroScreen);
        MoPub.showBanner(false);
        Debug.Log(AdMaker.bCallExitBanner + ", " + AdMaker.bExitBannerCallLock);
        cameFromStart_forPNS = true;
        New_Challenge_manager.Challenge_lost = false;
        New_Challenge_manager.Challenge_won = false;
        FlurryHelper.LogEvent("Start Game");
        // Loading goes through a coroutine so the scene switch happens after the current frame
        // ends.
        StartCoroutine(_MenuScene());
        print("startingCororutine");
    }

    IEnumerator _MenuScene()
    {
        yield return new WaitForEndOfFrame();
        // Replaces the current scene with MenuScene.
        Application.LoadLevel("MenuScene");
    }

    public void Sound_Play_Stop()
    {
        Debug.Log("INSIDE SOUND PLAY STOP" + pressed);
        // Each tap flips pressed, swaps the sprite, bumps the matching CareerScript counter and
        // sends it to Flurry. SoundManager.ToggleSound then flips the audio in either branch.
        if (!pressed)
        {
            pressed = true;
            Sound_btn.image.sprite = sound_off;
            CareerScript.SoundOFFInIntroScreen++;
            FlurryHelper.LogEvent("Sound OFF", new string[] { "Source", "Intro Screen", "SoundOFFInIntroScreen", CareerScript.SoundOFFInIntroScreen.ToString() });
        }
        else
        {
            pressed = false;
            CareerScript.SoundONInIntroScreen++;
            FlurryHelper.LogEvent("Sound ON", new string[] { "Source", "Intro Screen", "SoundONInIntroScreen", CareerScript.SoundONInIntroScreen.ToString() });
            Sound_btn.image.sprite = sound_on;
        }

        SoundManager.ToggleSound();
    }

    public void DeletePlayerPrefs()
    {
        // Clears every saved key, including First Time Play, UpdateSituationResolved and
        // UpgradeTo2.4, so their one-time blocks in Start can run again.
        PlayerPrefs.DeleteAll();
    }

}
