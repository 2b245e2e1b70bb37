/*
 * Shows contest web pages in UniWebView views: a leaderboard on leaderObj, rules on contestObj and
 * an infographic on vodObj. One view at a time is held in _webview, and every handler acts on that
 * view. Start loads the view already attached to leaderObj. contestRules and showInfographic close
 * the held view and add a new one; ShowLeaderBoard reuses the held view or adds one when none is
 * held; hideContestRules destroys the view and restores the banner. Update watches the view's
 * current URL to start Google sign-in, register the player once, or close the page. A successful
 * sign-in copies the player's identity into GameConstants and then registers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using GooglePlayGames.BasicApi;
using GooglePlayGames;

public class LeaderboardScript : MonoBehaviour
{

    public GameObject leaderObj, contestObj, vodObj;
    /// <summary>
    /// After hideContestRules destroys this component, Unity's == treats the field as null, which
    /// is what ShowLeaderBoard and Update check.
    /// </summary>
    private UniWebView _webview;
    public string localPage, url;
    private int tryingLogin;
    public GameObject closeBtn;
    public GameObject leaderCloseBtn, vodaCloseBtn;
    /// <summary>
    /// Top inset in pixels, set to 80 in Start and applied to every view this class creates.
    /// </summary>
    private int upperInsetValue;
    public MenuScreenScript menuscreenScript;

    /// <summary>
    /// Starts at 0. Any value other than 1 adds the tab-2 fragment to the leaderboard URL;
    /// ShowLeaderBoard resets it to 0 after showing the view.
    /// </summary>
    private int t1;
    bool openLB;

    private string baseURL = "https://s01.leaderboard-host.example/contesting/galrotro";
    /// <summary>
    /// Seconds left until Update may check for the googlelogin page again.
    /// </summary>
    private float timeOut = 0.5f;

    void Start()
    {
        upperInsetValue = 80;

        // Start only loads this view; it is shown later by ShowLeaderBoard, which reuses it while
        // it has not been destroyed.
        _webview = leaderObj.GetComponent<UniWebView>();
        // Register a callback for received message.
        _webview.OnReceivedMessage += OnReceivedMessage;
        _webview.OnWebViewShouldClose += OnWebViewShouldClose;
        _webview.OnReceivedKeyCode += OnReceivedKeyCode;
        _webview.insets = new UniWebViewEdgeInsets(upperInsetValue, 0, 0, 0);

        _webview.url = baseURL;
        _webview.backButtonEnable = false;
        // The Google id is appended only when MyPlayerID is longer than 4 characters, but the id
        // written comes from Social.localUser. With an empty MyPlayerID, the URL stays baseURL.
        if (GameConstants.MyPlayerID.Length > 4)
        {
            _webview.url = _webview.url + "?googleId=" + Social.localUser.id + "#tab-2";
        }

        Debug.Log("GOOGLE LEADERBOARD URL" + _webview.url + UniWebViewHelper.screenHeight + " " + UniWebViewHelper.screenWidth);

        _webview.Load();
    }

    void Update()
    {
        // Limits the googlelogin check to once every 0.5 seconds, so sign-in is not
        // started on every frame while that page stays open.
        if (timeOut >= 0)
            timeOut -= Time.deltaTime;
        // The timer resets after each check even when offline, so sign-in is retried at most every
        // half second while the page stays on googlelogin.
        if (_webview != null && _webview.currentUrl.Contains("googlelogin") && timeOut <= 0)
        {

            if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
            {
                LogIntoGooglePlus();
            }
            timeOut = 0.5f;
        }
        if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
        {
            // hasRegistered is set before the request is sent, so this path registers only once
            // per install even if the post fails.
            if (_webview != null && _webview.currentUrl.Contains("email") && PlayerPrefs.GetInt("hasRegistered") != 1)
            {
                PlayerPrefs.SetInt("hasRegistered", 1);
                registerUser();
            }
        }

        // Once the view is destroyed it compares as null, so this stops firing on later frames.
        if (_webview != null && _webview.currentUrl.Contains("close"))
        {
            StartCoroutine("HideLeaderBoard");
        }
    }

    IEnumerator HideLeaderBoard()
    {
        hideContestRules();
        yield return null;
    }

    /// <summary>
    /// The form reads email, id and name from GameConstants, which authenticationSucceededEvent
    /// fills after sign-in.
    /// </summary>
    public void registerUser()
    {
        if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
        {
            string url = "https://s02.leaderboard-host.example/submit";
            WWWForm form = new WWWForm();
            form.AddField("contestMode", "register");
            form.AddField("emailAddress", GameConstants.emailid);
            form.AddField("googleId", GameConstants.MyPlayerID);
            form.AddField("googleName", GameConstants.myName);
            form.AddField("game_id", "pct20_android");
            form.AddField("osv", "unity");
            form.AddField("v", "2.6");
            WWW www = new WWW(url, form);
            StartCoroutine(WaitForRequest(www));
        }
    }
    /// <summary>
    /// Only logs the server's reply or error; nothing is stored.
    /// </summary>
    IEnumerator WaitForRequest(WWW www)
    {
        yield return www;
        if (www.error == null)
        {
            Debug.Log("REGISTER WWW Ok!: " + www.data);
        }
        else
        {
            Debug.Log("REGISTER WWW Error: " + www.error);
        }
    }

    private bool OnWebViewShouldClose(UniWebView webView)
    {
        // Returning true lets the held view close; views other than _webview are refused.
        if (webView == _webview)
        {
            _webview.Hide();
            return true;
        }
        return false;
    }

    /// <summary>
    /// Hide and Destroy act on the view that sent the message.
    /// </summary>
    void OnReceivedMessage(UniWebView webView, UniWebViewMessage message)
    {

        if (String.Equals(message.path, "signin"))
        {
            // A signin message starts sign-in only while the isLoggedIn pref is 0 or missing.
            if (PlayerPrefs.GetInt("isLoggedIn") == 0)
            {
                LogIntoGooglePlus();
            }
        }

        else if (String.Equals(message.path, "close"))
        {
            webView.Hide();
            GameObject.Destroy(webView);
        }
        // Checked after the path handling for every message, whatever its path.
        if (webView.currentUrl.Contains("googlelogin"))
        {
            if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork ||
                Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
            {
                LogIntoGooglePlus();
            }
        }
    }
    #region OnRecievedKeyCode
    private void OnReceivedKeyCode(UniWebView webView, int keyCode)
    {
        // Any key code hides and destroys the held view, not the sender.
        _webview.Hide();
        GameObject.Destroy(_webview);
    }
    #endregion
    void OnApplicationPause(bool pauseStatus)
    {
        Debug.Log("IN PAUSE LOG" + pauseStatus);
        // Going to the background destroys the open view, so nothing is on screen on return until
        // a page is opened again.
        if (pauseStatus)
        {
            hideContestRules();
        }
    }

    void LogIntoGooglePlus()
    {
        if (!Social.localUser.authenticated)
        {
            // Authentication runs asynchronously. Only success copies the identity, asks for the
            // accounts permission and registers; failure does nothing.
            Social.localUser.Authenticate((bool success) =>
            {
                if (success)
                {
                    authenticationSucceededEvent(null);
                    menuscreenScript.askForAccountsPermissionExplicit();
                    registerUser();
                }
            });
        }
        else
        {
            // An already signed-in player only gets the terms flag set.
            GameConstants.signInTermsShown = true;
        }
    }

    void authenticationSucceededEvent(string param = null)
    {
        PlayerPrefs.SetString("GooglePlayerName", Social.localUser.userName);
        Debug.Log("SIGN IN PLAYER NAME" + Social.localUser.userName);
        GameConstants.MyPlayerID = Social.localUser.id;
        GameConstants.myName = Social.localUser.userName;
        // The email comes from OSHookBridge.getEmails and is later sent by registerUser.
        GameConstants.emailid = OSHookBridge.getEmails();
        GameConstants.signInTermsShown = true;
    }

    public void hideContestRules()
    {
        // Restores the banner that contestRules, showInfographic and ShowLeaderBoard hide while a
        // page is open.
        MoPub.showBanner(true);
        closeBtn.SetActive(false);
        leaderCloseBtn.SetActive(false);
        vodaCloseBtn.SetActive(false);
        if (_webview != null)
        {
            _webview.Hide();
            GameObject.Destroy(_webview);
        }
    }

    /// <summary>
    /// Each call closes the open view, then adds a new UniWebView component to contestObj and
    /// points the field at it.
    /// </summary>
    public void contestRules()
    {
        // Without network, no view is created and GameConstants.NoNetworkAvailable is called
        // instead.
        if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
        {
            {
                hideContestRules();
                MoPub.showBanner(false);
                _webview = contestObj.AddComponent<UniWebView>();
                _webview.insets = new UniWebViewEdgeInsets(upperInsetValue, 0, 0, 0);
                _webview.backButtonEnable = false;
                _webview.OnReceivedMessage += OnReceivedMessage;
                _webview.OnWebViewShouldClose += OnWebViewShouldClose;

                _webview.url = "https://s01.leaderboard-host.example/galrotro_rules.php?game_id=pct20_android&v=2.6&os=unity&via=intro";

                Debug.Log("CONTEST RULES" + _webview.url);

                // Reachability is checked again before loading and before showing, so a connection
                // lost in between skips those steps.
                if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
                {
                    Debug.Log("CONTEST RULES 1" + _webview.url);
                    _webview.Load();
                }


                if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
                {
                    Debug.Log("CONTEST RULES 2" + _webview.url);
                    _webview.Show();
                    closeBtn.SetActive(true);
                }

            }
        }
        else
        {
            GameConstants.NoNetworkAvailable();
        }
    }


    /// <summary>
    /// Follows the same steps as contestRules, but on vodObj with the infographic page and
    /// vodaCloseBtn.
    /// </summary>
    public void showInfographic()
    {
        if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
        {
            {
                hideContestRules();
                MoPub.showBanner(false);
                _webview = vodObj.AddComponent<UniWebView>();
                _webview.insets = new UniWebViewEdgeInsets(upperInsetValue, 0, 0, 0);
                _webview.backButtonEnable = false;
                _webview.OnReceivedMessage += OnReceivedMessage;
                _webview.OnWebViewShouldClose += OnWebViewShouldClose;

                _webview.url = "https://s01.leaderboard-host.example/galrotro/ig_landscape.html?game_id=pct20_android";

                Debug.Log("CONTEST IMAGE" + _webview.url);

                if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
                {
                    Debug.Log("CONTEST IMAGE 1" + _webview.url);
                    _webview.Load();
                }


                if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
                {
                    Debug.Log("CONTEST IMAGE 2" + _webview.url);
                    _webview.Show();
                    vodaCloseBtn.SetActive(true);
                }
            }



        }
        else
        {
            GameConstants.NoNetworkAvailable();
        }


    }

    public void ShowLeaderBoard()
    {
        MoPub.showBanner(false);
        FlurryHelper.LogEvent("Your Rank");
        openLB = true;

        Debug.Log("LeaderBoard Clicked");
        bool userIsSignedIn = GameConstants.myName.Length > 1;

        // A view is created only when none is held or the held one was destroyed; otherwise the
        // existing view is reused.
        if (_webview == null)
        {
            _webview = leaderObj.AddComponent<UniWebView>();
            _webview.insets = new UniWebViewEdgeInsets(upperInsetValue, 0, 0, 0);
            _webview.OnReceivedMessage += OnReceivedMessage;
            _webview.OnWebViewShouldClose += OnWebViewShouldClose;
            _webview.backButtonEnable = false;
            _webview.url = baseURL;
        }

        if (_webview != null && Social.localUser.authenticated == false)
        {
            // With t1 at 0, a signed-out player gets baseURL plus the game_id query and the tab-2
            // fragment.
            _webview.url = baseURL + "?game_id=pct20_android" + (t1 == 1 ? string.Empty : "#tab-2");
        }

        Debug.Log("WEB VIEW1" + _webview.url);

        // A signed-in player whose current URL lacks googleId gets a URL with the Social.localUser
        // id and game_id added.
        if (_webview != null && _webview.currentUrl.Contains("googleId") == false && Social.localUser.authenticated == true)
        {
            Debug.Log("Adding Google ID in Show Leaderboard!");
            _webview.url = baseURL + "?googleId=" + Social.localUser.id + "&game_id=pct20_android" + (t1 == 1 ? string.Empty : "#tab-2");
        }

        Debug.Log("WEB VIEW2" + _webview.url);

        if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
        {
            _webview.Load();
        }

        if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork || Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
        {
            _webview.Show();
            leaderCloseBtn.SetActive(true);
            // t1 is reset only when the view is actually shown; offline, the no-network notice is
            // shown instead.
            t1 = 0;
        }
        else
        {
            GameConstants.NoNetworkAvailable();
        }

    }
}
