/*
 * Drives the end-of-match screen: it fills in the score labels, credits net-practice coins and
 * posts a contest score to a remote server. It then either moves the tournament on or returns to
 * the menu. Awake keeps the first instance in _inst. Start finds the tournament and menu scripts
 * by object name, so continueGame works only after Start has run and those objects exist. Network
 * work goes through a WWW request that a coroutine waits on, and the coroutine logs the outcome
 * without retrying. Achievement reporting and the store link are separate entry points; they need
 * a signed-in user or a reachable network.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;
using System;

public class EndScreenScript : MonoBehaviour {

	TournamentScript tournamentscript;
	MenuVisibilityScript menuvisiblityscript;

    public Text scoreText;
    public Text coinsText;
    public Text matchcoinsText;
    //My text
    public Text galrotroEndScoreText;
    public Text galrotroBestEndScoreText;

    public static EndScreenScript _inst;

	/// <summary>
	/// Only the first instance is kept; a later one leaves _inst unchanged.
	/// </summary>
	void Awake(){
		if (_inst == null) {
			_inst = this;
		}
	}
	
	// Use this for initialization
	void Start () {

		tournamentscript = GameObject.Find ("TournamentScript").GetComponent<TournamentScript> ();
		menuvisiblityscript = GameObject.Find ("MenuScreenScript").GetComponent<MenuVisibilityScript>();

	}


    /// <summary>
    /// Net-practice coins are runs times Net_CoinMultiplier: 42 runs with a multiplier of 2 show
    /// and credit 84 coins. Each call adds to StoreHelper.totalUserCoins, so calling it twice for
    /// one result credits the coins twice.
    /// </summary>
    public void updateScore()
    {
        if (GameConstants.isNetPractice)
        {
            scoreText.text = MatchManager.netPracticeScore.ToString() + " runs";
            coinsText.text = (MatchManager.netPracticeScore * GameConstants.Net_CoinMultiplier).ToString() + " coins";

            StoreHelper.totalUserCoins += (MatchManager.netPracticeScore * GameConstants.Net_CoinMultiplier);
            CoinScript.CallUpdate(StoreHelper.totalUserCoins);
        }
        else
        {
            // Outside net practice the coin label shows MatchManager.coinsEarned and adds nothing
            // to the stored total here.
            matchcoinsText.text = MatchManager.coinsEarned.ToString() + " coins";
        }

        if (GameConstants.isGalrotroContest)
        {
            FlurryHelper.LogEvent("End - VF Mode");

            galrotroEndScoreText.text = MatchManager.vodafoneScoreText.ToString() + " RUNS!";
            galrotroBestEndScoreText.text = GameConstants.galrotroBestScore.ToString() + " RUNS!";
            // A zero score is shown but never submitted.
            if(MatchManager.vodafoneScoreText > 0)
            {
                submitScore();
            }
        }
    }

    /// <summary>
    /// Does nothing, with no message, when the network is unreachable or the social user is not
    /// signed in. Otherwise it posts the player's email, ID, name and contest score as form fields.
    /// </summary>
    public void submitScore()
	{
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            string post_url = "https://s02.gameserver.example/submit";
            if (Social.localUser.authenticated)
            {
                WWWForm form = new WWWForm();
                form.AddField("contestMode", "submit");
                form.AddField("emailAddress", GameConstants.emailid);
                form.AddField("googleId", GameConstants.MyPlayerID);
                form.AddField("googleName", GameConstants.myName);
                form.AddField("score", MatchManager.vodafoneScoreText.ToString());
                form.AddField("game_id", "pct20_android");
                form.AddField("osv", "unity");
                form.AddField("v", "2.6");
                Debug.Log("Added fields.");
                WWW www = new WWW(post_url, form);
                Debug.Log("TESTING : www created, starting coroutine");
                StartCoroutine(WaitForRequest(www));
            }
        }
    }

    IEnumerator WaitForRequest(WWW www)
	{
		// Yielding the WWW suspends the coroutine until the request finishes; the result is only
		// logged.
		yield return www;
		if(www.error == null)
		{
			Debug.Log("ENDSCREEN WWW Ok!: " + www.data);
		}else{
			Debug.Log("WWW Error: "+ www.error);
		}    
	}

	public void continueGame(){

        FlurryHelper.LogEvent("ES - Next Match");

        // In a final, the saved "Tournament in Progress" key is reset to "None" before the menu
        // loads. The lose-text flag is cleared on both paths.
        if (!GameConstants.isFinal)
        {
            tournamentscript.nextOpponent();
        }
        else
        {
            PlayerPrefs.SetString("Tournament in Progress", "None");
            menuvisiblityscript.loadMenuScreen();
        }

        MatchManager.premier_lose_text_show = false;
	}

    public void LogAchivements()
    {
        // Each of the 13 flags is reported at full progress on its own, so several can go out from
        // one call. The callbacks ignore success, and nothing is sent when the user is not signed
        // in.
        if (Social.localUser.authenticated)
        {
            if (AchievementsScript.isTriSeriesWinner)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_1", 100.0, (bool success) =>
                {
                });
            }

            if (AchievementsScript.isPremierKnockoutWinner)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_2", 100.0, (bool success) =>
                {
                });
            }

            if (AchievementsScript.isChampionofChampions)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_3", 100.0, (bool success) =>
                {
                });
            }

            if (AchievementsScript.isPowerCupChampion)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_4", 100.0, (bool success) =>
                {
                });
            }

            if (AchievementsScript.isTournamentChampion)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_5", 100.0, (bool success) =>
                {
                });
            }

            if (AchievementsScript.isPowerShotMan)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_6", 100.0, (bool success) =>
                {
                });
            }

            if (AchievementsScript.isSuperCentury)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_7", 100.0, (bool success) =>
                {
                });
            }

            if (AchievementsScript.isAmateur)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_8", 100.0, (bool success) =>
                {
                });
            }

            if (AchievementsScript.isSemiProfessional)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_9", 100.0, (bool success) =>
                {
                });
            }

            if (AchievementsScript.isProfessional)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_10", 100.0, (bool success) =>
                {
                });
            }

            if (AchievementsScript.isWorldClass)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_11", 100.0, (bool success) =>
                {
                });
            }

            if (AchievementsScript.isLegendary)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_12", 100.0, (bool success) =>
                {
                });
            }

            if (AchievementsScript.isChampionOfChallenges)
            {
                Social.ReportProgress("ACHIEVEMENT_ID_13", 100.0, (bool success) =>
                {
                });
            }
        }
    }

    public void RateUs()
    {
        FlurryHelper.LogEvent("Rate Us");

        // Opens the store page only when a network is reachable; otherwise the shared no-network
        // handler runs.
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            Application.OpenURL("market://details?id=com.ralnovan.powercrickett20");
        }
        else
        {
            GameConstants.NoNetworkAvailable();
        }
    }

}
