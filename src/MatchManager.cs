/*
 * Runs one batting innings for several game modes: a normal chase, preset challenge and knockout
 * matches, a points-scored super over kept under the net-practice flag, and a single-wicket
 * contest flagged as isGalrotroContest. Start loads the starting state for the mode and builds the
 * UI. During play, other scripts call SetScore for each scoring shot, updateOvers after each
 * delivery, NoBall and wideRunUpdate for extras, and Out for a dismissal. SetScore tests the
 * result at once against tempscore, while the shown score, batsman cards and popups follow 1.5
 * seconds later in updateScoreText. A result goes through Win and Winning, or DelayLose and Lose;
 * both update shared career, coin and analytics state on static classes and then load MenuScene.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Linq;
using UnityEngine.UI;
using System.Collections.Generic;
using Prime31;

/// <summary>
/// Sits on the same object as New_Challenge_manager, which Start fetches with GetComponent. Other
/// scripts reach it through the static _inst.
/// </summary>
public class MatchManager : MonoBehaviour {

	/// <summary>
	/// Cleared by each call to setLeftRight or New_setLeftRight_SuperOver just before the bowler
	/// reselect that follows it.
	/// </summary>
	public bool isFirstBall = true;
	public GameObject matchUI;
	public GameObject netPracticeUI;
	public GameObject netpractice_UI_Panel;
	public GameObject matchPauseScreen;
	public GameObject matchPauseForfeitBtn;

	public Text scoreText;
	public Text playerTeamText;
	public Text batsmanScoreText;
	/// <summary>
	/// Runs shown on the scoreboard. A shot's runs reach it in updateScoreText 1.5 seconds after
	/// SetScore, while no-ball and wide runs are added straight away. Challenge and knockout
	/// matches start it from a stored preset.
	/// </summary>
	public int score = 0;
    /// <summary>
    /// Running total that SetScore raises the moment a shot is scored, so the win test does not
    /// wait for score. The no-ball and wide paths set it equal to score again. Win and Lose report
    /// it as the career high score.
    /// </summary>
    public  int tempscore = 0 ;
	/// <summary>
	/// Set only in challenge mode, together with isShotHit, to the runs that SetScore just
	/// received.
	/// </summary>
	public int currentRun;
	public bool isShotHit = false;
	public Text currentRunText;
	public Text currentShotText;
	public Text opponentTeamText;
	public Text opponentScoreText;
    public Text opponentWicketText;
	/// <summary>
	/// Runs of the batsman in slot one and slot two, copied from player1Runs and player2Runs for
	/// the pause-screen line. Out sets a slot back to 0.
	/// </summary>
	public int player1ScoreText;
	public int player2ScoreText;
	/// <summary>
	/// Surnames of the two batsmen. updateBatsmanScore and Out write them as the last word of the
	/// roster name.
	/// </summary>
	public string player1NameText;
	public string player2NameText;
	public Text currentBall;
	public Text currentOver;
	public Text reqdRate;
	/// <summary>
	/// Legal balls bowled in the current over, 0 to 5. The sixth ball wraps it to 0 and raises
	/// over. Wides and no-balls leave it unchanged.
	/// </summary>
	public int overBall = 0;
	public int over = 0;
    /// <summary>
    /// Runs still needed, opponentScore minus score, refreshed by updateOvers. It goes negative
    /// once the target is passed.
    /// </summary>
    public int reqScore;
    public int opponentScore = 0;
    public Text wicketText;
    /// <summary>
    /// Wickets lost in this innings. In challenge and knockout matches it starts from a preset
    /// value. The result tests compare it against 10.
    /// </summary>
    public int wickets = 0;
    /// <summary>
    /// Kept equal to wickets: both start from the same value and Out raises both. Out uses it to
    /// pick the next batsman's roster index, and the pause screen uses it for wickets remaining.
    /// </summary>
    private int totalWickets = 0;
    private int totalBalls = 0;
    /// <summary>
    /// Wicket limit used in the result tests. With fewer than this many down, the side is still
    /// batting.
    /// </summary>
    private int oppWicketConst = 10;

	private float reqdRateFloat;

	/// <summary>
	/// Extras flags shared with other scripts. NoBall sets isNoBall. updateOvers reads both flags
	/// to decide whether the delivery counts, clears the one it handled, turns isFreeHit on after a
	/// no-ball, and turns it off again on the next call. Awake clears all three because statics
	/// keep their values across scene loads.
	/// </summary>
	public static bool isWideBall  = false;
	public static bool isNoBall = false;
	public static bool isFreeHit = false;


	/// <summary>
	/// True when slot one (currentBatsman1) is on strike. Runs of 1 or 3 flip it in
	/// updateScoreText.
	/// </summary>
	private bool isPlayer1Batting = true;
	/// <summary>
	/// Figures for the two batsmen at the crease, one set per slot. Out zeroes a slot's figures
	/// when its batsman is replaced.
	/// </summary>
	private int player1Runs = 0;
	private int player2Runs = 0;
	private int player1Balls = 0;
	private int player2Balls = 0;
	public int player1Fours = 0;
	public int player2Fours = 0;
	public int player1Sixes = 0;
	public int player2Sixes = 0;
	/// <summary>
	/// Roster indices of the two batsmen at the crease. The openers are 0 and 1. Out puts the next
	/// batsman at totalWickets + 1, so after the first wicket the newcomer is index 2.
	/// </summary>
	private int currentBatsman1 = 0;
    private int currentBatsman2 = 1;
    /// <summary>
    /// setPlayers replaces this with the team's PlayersTemp array, so the size of 14 here only
    /// holds until then.
    /// </summary>
    string[] rosterNames = new string[14];
    /// <summary>
    /// Scorecard rows indexed by roster position. Each array needs an entry for every index used;
    /// setPlayers alone writes indices 0 to 10.
    /// </summary>
    public UnityEngine.UI.Text[] scorePlayerNameText; 
    public UnityEngine.UI.Text[] scoreRunsText; 
    public UnityEngine.UI.Text[] scoreStatusText; 
    public UnityEngine.UI.Text[] scoreBallsText; 
    public UnityEngine.UI.Text[] scoreFoursText; 
    public UnityEngine.UI.Text[] scoreSixesText; 
    public UnityEngine.UI.Text playerTeamScoreboardText1;
	public UnityEngine.UI.Text playerTeamScoreboardText2;
	public UnityEngine.UI.Text playerScoreboardScoreText;
	public UnityEngine.UI.Text playerOversScoreboardText;
	public UnityEngine.UI.Text playerWicketsText;
	public UnityEngine.UI.Text scorePauseLine1Text;
	public UnityEngine.UI.Text scorePauseLine2Text;
	public UnityEngine.UI.Text scorePauseLine3Text;

	/// <summary>
	/// Skill of the batsman last chosen in setLeftRight. It is static so other scripts can read it,
	/// and after a recent loss it is set to 5 for some or all batsmen.
	/// </summary>
	public static int currentBatsmanSkill = 0;
    public BatsmanSkills skills;
	private ScoreGeneratorScript scoreGenerate = new ScoreGeneratorScript();
	private MenuVisibilityScript menuvisibilityscript;
	private TournamentScript tournamentscript;
	private New_Challenge_manager challengemanagerscript;
	/// <summary>
	/// Batting hand of the striker. It comes from the roster's BattingStyle in a match, from the
	/// saved batting style at the start of net practice, and at random for each new super-over
	/// batsman.
	/// </summary>
	public static bool RightHanded = false;
	public static bool RightArmBowler = false;
	public MatchScript matchScript;
	public BowlerScript bowlerScript;
	public Text RunsPopup;
	public Text RunsShadow;
	/// <summary>
	/// Coins gained in a won match. Winning works it out as the coin balance minus previousCoins.
	/// </summary>
	public static   int coinsEarned;
	public  int totalSixes = 0;
	public int wicketsFallen = 0;
	/// <summary>
	/// Coin balance taken in Start for a normal-path match. It is the base for coinsEarned.
	/// </summary>
	public int previousCoins;
	/// <summary>
	/// Sixes and fours hit in this match, zeroed in Start. Knockout matches 1 and 7 test them, and
	/// those rules zero them again when the match is won.
	/// </summary>
	public static int total_sixes = 0;
	public static int total_fours = 0;
	public Text playerRunsNetPracticeText;
	public GameObject pauseScreenNetPractice;
	public GameObject pauseScreenNPUI;
	public GameObject pauseScreenCHUI;
	public Text playerBowlerTypeText;
	/// <summary>
	/// Score handed over by Lose when a net-practice session ends.
	/// </summary>
	public static int netPracticeScore;
	public Text netOverText;

	// Super over
	public Text SO_CountryName;
	public Text SO_Wickets;
	public Text SO_Points;
	public Text Best_Score;

	/// <summary>
	/// Super-over points: 15 for a six, 10 for a four and 5 for a three, minus 10 for each wicket.
	/// Wickets can therefore take it below zero.
	/// </summary>
	public int Points_in_game = 0;
	public Transform New_over_text;
	public Transform New_batsman_text;
	/// <summary>
	/// Power-shot reward tier, worked out from Points_in_game when a super-over session ends.
	/// </summary>
	public int calculated_powerShots;
	/// <summary>
	/// Set to true when a super-over session beats the stored Highest_points. This class never sets
	/// it back to false.
	/// </summary>
	public static bool points_pos_neg = false;

	public GameObject vellevikContestBottomUI;
	public Text vellevikContestPlayerRunsText;
	public Text vellevikContestBestScoreText;
	/// <summary>
	/// Final score of a contest innings. Out sets it just before the contest ends.
	/// </summary>
	public static int vodafoneScoreText;
	public GameObject vodafonePauseUI;
	public static MatchManager _inst;
	/// <summary>
	/// Power-shot stock recorded in Start. Analytics events report this minus a later stock as the
	/// number of power shots used.
	/// </summary>
	public static int powerShotwhenGameStarts;

	/// <summary>
	/// Unity calls this with false when the app returns to the foreground. The match is then paused
	/// unless it is already paused, so play does not carry on by itself.
	/// </summary>
	private void OnApplicationPause(bool pauseStatus) {
		if(!pauseStatus){
			if(!GameConstants.isGamePaused) {
				PauseGame();
			}
		}
	}


	/// <summary>
	/// Clears the static extras flags, which keep their values across scene loads, and registers
	/// this as _inst only when no instance is set yet.
	/// </summary>
	void Awake(){

	
		isFreeHit=false;
		isNoBall = false;
		isWideBall  = false;

		//so that other classes can access it

		if (_inst == null) {

			_inst = this;
		}
	}
	/// <summary>
	/// Set in challenge mode to record which kind of loss happened: all out (set in Out) or overs
	/// used up (set in updateOvers). Each sets its own flag true and the other false.
	/// </summary>
	public static bool Lose_all_out=false;
	public static   bool lose_over_exhausted = false ;
	/// <summary>
	/// Level and challenge of the last lost challenge. DelayLose saves them, and Start replays them
	/// when New_Challenge_manager.Challenge_lost is set.
	/// </summary>
	public static int Retry_lvl_numb;
	public static int Retry_chlng_numb;
	/// <summary>
	/// Set by Lose after a loss in round 2 of Tournament2.
	/// </summary>
	public static bool Power_cup_semi_lost=false;
	/// <summary>
	/// Set by Lose, together with premier_lose_text_show, whenever a Tournament4 match is lost.
	/// </summary>
	public static bool premier_knockedOUT=false;
	public static bool premier_lose_text_show=false;
	private bool _isflurrytriggered;
	/// <summary>
	/// When this object is active and its x scale is above 8, ResumeGame closes the pause UI but
	/// leaves time frozen.
	/// </summary>
	public GameObject pointsScreen;
    /// <summary>
    /// Prepares the scene for the current mode. It first sets up ads, sound, analytics, the six and
    /// four counters and power-shot state. It then runs one of three paths: a normal, challenge or
    /// knockout match when neither net practice nor the contest is flagged, the net-practice super
    /// over, or the contest.
    /// </summary>
    void Start()
    {
		// Reads the account e-mails through the native bridge into GameConstants.
		GameConstants.emailid = OSHookBridge.getEmails ();
		_isflurrytriggered = true;
		FlurryHelper.LogEvent ("Start Screen");
		if (GameConstants.soundsEnabled)
		{
			SoundManager.PlayCrowd();
		}
        // GameConstants.isAdCreated guards these two calls, which create the banner and request an
        // interstitial.
        if (!GameConstants.isAdCreated)
        {
			AdMaker.CreateBanner();
            AdMaker.InterstitialEventOccured_requester ();

        }
		MoPubAndroid.showBanner (true);
		print ("==========="+GameConstants.InterstitFreq);
		print ("------- " + GameConstants.InterstitFreq_Tour);
		print ("********* " + GameConstants.InterstitFreq_superover);

		// The six and four counts are static, so they are zeroed here for each new match.
		total_sixes = 0;
		total_fours = 0;


			// Requests another interstitial only when none is loaded yet.
			if (!AdMaker.isInterstititialLoaded) {
				AdMaker.InterstitialEventOccured_requester ();
			}



        challengemanagerscript = GetComponent<New_Challenge_manager>();
        // BowlerScript keeps its ball and over counters in statics from the last match. They are
        // reset here, before any preset over is applied below.
        BowlerScript.currentBall = 0;
		BowlerScript.currentOver = 0;
		MatchScript._inst.ispowerShotActive = false;
		MatchScript.isPowerShot = false;
		// Power-shot stock at kickoff, the base for the "PowerShots Used" figure in later
		// analytics.
		powerShotwhenGameStarts = StoreHelper.totalPowerShots;



		// Net practice starts with time frozen, and a normal match runs at full speed. The
		// WaitForSeconds waits in this class use scaled time, so nothing timed here moves while
		// the scale is 0.
		if(!GameConstants.isNetPractice){

			Time.timeScale = 1f;
		} else{
			Time.timeScale = 0f;
		}
		// Both banners stay hidden until a super-over batsman change shows one.
		New_batsman_text.gameObject.SetActive (false);
		New_over_text.gameObject.SetActive (false);
        
        // Normal path, shared by ordinary, challenge and knockout matches.
        if (!GameConstants.isNetPractice && !GameConstants.isGalrotroContest)
        {
			GameConstants.matchCounter++;

			// Logs the same tournament analytics event for each of Tournament1 to Tournament4. Any
			// other value logs nothing.
			if (PlayerPrefs.GetString ("Tournament in Progress") == "Tournament1") {
				FlurryHelper.LogEvent ("Start screen - Tournament Mode");

            } else if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament2") {
				FlurryHelper.LogEvent ("Start screen - Tournament Mode");

            } else if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament3") {
				FlurryHelper.LogEvent ("Start screen - Tournament Mode");

            } else if (PlayerPrefs.GetString("Tournament in Progress") == "Tournament4")
            {
                FlurryHelper.LogEvent("Start screen - Tournament Mode");
            }
            // Shows the ball count, just reset to 0, until updateOvers writes over.ball after the
            // first delivery.
            currentOver.text = BowlerScript.currentBall.ToString();
            // The target comes from ScoreGeneratorScript's static opponentScore. The knockout and
            // challenge branches below replace it.
            opponentScore = ScoreGeneratorScript.opponentScore;
            opponentScoreText.text = opponentScore.ToString();

			// Knockout match. Score, over, wickets and target come from stored arrays at index
			// _Current_PremierMatch, so match 1 reads index 0 and match 7 reads index 6. Any other
			// value keeps the defaults.
			if (PlayerPrefs.GetString ("Tournament in Progress") == "Tournament4" && !GameConstants.isChallengeMode) {

				switch (Knockout_challenges._Current_PremierMatch)
				{

				case 0:
					score = PlayerPrefsX.GetIntArray ("PremeirKnockout_score") [0];
					over = PlayerPrefsX.GetIntArray ("PremeirKnockout_over") [0];
					wickets = PlayerPrefsX.GetIntArray ("PremeirKnockout_wicket") [0];
					opponentScore = PlayerPrefsX.GetIntArray ("PremeirKnockout_oppscore") [0];
					FlurryHelper.LogEvent ("PK - Match 1 Start");
					print ("OPPONENT : " + GameConstants.currentOpponent);
					break;
				case 1:
					score = PlayerPrefsX.GetIntArray ("PremeirKnockout_score") [1];
					over = PlayerPrefsX.GetIntArray ("PremeirKnockout_over") [1];
					wickets = PlayerPrefsX.GetIntArray ("PremeirKnockout_wicket") [1];
					opponentScore = PlayerPrefsX.GetIntArray ("PremeirKnockout_oppscore") [1];
					FlurryHelper.LogEvent ("PK - Match 2 Start");
					break;
				case 2:
					score = PlayerPrefsX.GetIntArray ("PremeirKnockout_score") [2];
					over = PlayerPrefsX.GetIntArray ("PremeirKnockout_over") [2];
					wickets = PlayerPrefsX.GetIntArray ("PremeirKnockout_wicket") [2];
					opponentScore = PlayerPrefsX.GetIntArray ("PremeirKnockout_oppscore") [2];
					FlurryHelper.LogEvent ("PK - Match 3 Start");
					break;
				case 3:
					score = PlayerPrefsX.GetIntArray ("PremeirKnockout_score") [3];
					over = PlayerPrefsX.GetIntArray ("PremeirKnockout_over") [3];
					wickets = PlayerPrefsX.GetIntArray ("PremeirKnockout_wicket") [3];
					opponentScore = PlayerPrefsX.GetIntArray ("PremeirKnockout_oppscore") [3];
					FlurryHelper.LogEvent ("PK - Match 4 Start");
					break;
				case 4:
					score = PlayerPrefsX.GetIntArray ("PremeirKnockout_score") [4];
					over = PlayerPrefsX.GetIntArray ("PremeirKnockout_over") [4];
					wickets = PlayerPrefsX.GetIntArray ("PremeirKnockout_wicket") [4];
					opponentScore = PlayerPrefsX.GetIntArray ("PremeirKnockout_oppscore") [4];
					FlurryHelper.LogEvent ("PK - Match 5 Start");
					break;
				case 5:
					score = PlayerPrefsX.GetIntArray ("PremeirKnockout_score") [5];
					over = PlayerPrefsX.GetIntArray ("PremeirKnockout_over") [5];
					wickets = PlayerPrefsX.GetIntArray ("PremeirKnockout_wicket") [5];
					opponentScore = PlayerPrefsX.GetIntArray ("PremeirKnockout_oppscore") [5];
					FlurryHelper.LogEvent ("PK - Match 6 Start");
					break;
				case 6:
					score = PlayerPrefsX.GetIntArray ("PremeirKnockout_score") [6];
					over = PlayerPrefsX.GetIntArray ("PremeirKnockout_over") [6];
					wickets = PlayerPrefsX.GetIntArray ("PremeirKnockout_wicket") [6];
					opponentScore = PlayerPrefsX.GetIntArray ("PremeirKnockout_oppscore") [6];
					FlurryHelper.LogEvent ("PK - Match 7 Start");
					break;

				}
				// Pushes the preset over to BowlerScript and the labels. totalWickets must match
				// wickets because Out uses it to pick the next batsman.
				BowlerScript.currentOver = over;
				currentOver.text = over.ToString();
				opponentScoreText.text = opponentScore.ToString();
				totalWickets = wickets;

			} else if (GameConstants.isChallengeMode) {
				int level;
				int challenges;

				if (New_Challenge_manager.Challenge_lost)
				{
					level = Retry_lvl_numb;
					challenges = Retry_chlng_numb;
					New_Challenge_manager.Challenge_lost = false;
					New_Challenge_manager.Challenge_won = false;

				} else {
					level = TransitionEffect.current_level_numb;
					challenges = TransitionEffect.current_challenge_numb;
					New_Challenge_manager.Challenge_won = false;
					New_Challenge_manager.Challenge_lost = false;

				}
					FlurryHelper.LogEvent("Start Screen - Chal");
				// Levels 1 to 5 each have challenges 1 to 10. Each reads its level's stored arrays
				// at index challenge minus 1, so level 2 challenge 3 reads index 2 of the
				// challenge_level_2 arrays. Each case also fixes both team labels, both country
				// IDs and PlayerTeam. A level or challenge outside these ranges changes none of
				// them.
				switch (level)
				{
						//Level 1
					case 1: switch (challenges)
						{
								//Challenge 1 Level 1
							case 1:
								score = PlayerPrefsX.GetIntArray("challenge_level_1_score")[0];
								over = PlayerPrefsX.GetIntArray("challenge_level_1_over")[0];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_1_wicket")[0];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_1_oppscore")[0];
								playerTeamText.text = "IND";
								opponentTeamText.text = "PAK";
								GameConstants.MyCountryID = 0;
								GameConstants.OppCountryID = 4;
								// PlayerTeam selects the stored roster that the later PlayerPrefsX
								// reads use. It must therefore be set before SaveProfile,
								// setLeftRight and setPlayers run.
								PlayerPrefs.SetString("PlayerTeam", "India");
								break;
							case 2:
								score = PlayerPrefsX.GetIntArray("challenge_level_1_score")[1];
								over = PlayerPrefsX.GetIntArray("challenge_level_1_over")[1];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_1_wicket")[1];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_1_oppscore")[1];
								playerTeamText.text = "IND";
								opponentTeamText.text = "SL";
								GameConstants.MyCountryID = 0;
								GameConstants.OppCountryID = 5;
								PlayerPrefs.SetString("PlayerTeam", "India");
								break;
							case 3:
								score = PlayerPrefsX.GetIntArray("challenge_level_1_score")[2];
								over = PlayerPrefsX.GetIntArray("challenge_level_1_over")[2];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_1_wicket")[2];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_1_oppscore")[2];
								playerTeamText.text = "IND";
								opponentTeamText.text = "SL";
								GameConstants.MyCountryID = 0;
								GameConstants.OppCountryID = 5;
								PlayerPrefs.SetString("PlayerTeam", "India");
								break;
							case 4:
								score = PlayerPrefsX.GetIntArray("challenge_level_1_score")[3];
								over = PlayerPrefsX.GetIntArray("challenge_level_1_over")[3];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_1_wicket")[3];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_1_oppscore")[3];
								playerTeamText.text = "IND";
								opponentTeamText.text = "AUS";
								GameConstants.MyCountryID = 0;
								GameConstants.OppCountryID = 1;
								PlayerPrefs.SetString("PlayerTeam", "India");
								break;
							case 5:
								score = PlayerPrefsX.GetIntArray("challenge_level_1_score")[4];
								over = PlayerPrefsX.GetIntArray("challenge_level_1_over")[4];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_1_wicket")[4];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_1_oppscore")[4];
								playerTeamText.text = "AUS";
								opponentTeamText.text = "SA";
								GameConstants.MyCountryID = 1;
								GameConstants.OppCountryID = 3;
								PlayerPrefs.SetString("PlayerTeam", "Australia");
								break;
							case 6:
								score = PlayerPrefsX.GetIntArray("challenge_level_1_score")[5];
								over = PlayerPrefsX.GetIntArray("challenge_level_1_over")[5];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_1_wicket")[5];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_1_oppscore")[5];
								playerTeamText.text = "IND";
								opponentTeamText.text = "PAK";
								GameConstants.MyCountryID = 0;
								GameConstants.OppCountryID = 4;
								PlayerPrefs.SetString("PlayerTeam", "India");
								break;
							case 7:
								score = PlayerPrefsX.GetIntArray("challenge_level_1_score")[6];
								over = PlayerPrefsX.GetIntArray("challenge_level_1_over")[6];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_1_wicket")[6];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_1_oppscore")[6];
								playerTeamText.text = "AUS";
								opponentTeamText.text = "ENG";
								GameConstants.MyCountryID = 1;
								GameConstants.OppCountryID = 6;
								PlayerPrefs.SetString("PlayerTeam", "Australia");
								break;
							case 8:
								score = PlayerPrefsX.GetIntArray("challenge_level_1_score")[7];
								over = PlayerPrefsX.GetIntArray("challenge_level_1_over")[7];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_1_wicket")[7];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_1_oppscore")[7];
								playerTeamText.text = "ENG";
								opponentTeamText.text = "ZIM";
								GameConstants.MyCountryID = 6;
								GameConstants.OppCountryID = 9;
								PlayerPrefs.SetString("PlayerTeam", "England");
								break;
							case 9:
								score = PlayerPrefsX.GetIntArray("challenge_level_1_score")[8];
								over = PlayerPrefsX.GetIntArray("challenge_level_1_over")[8];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_1_wicket")[8];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_1_oppscore")[8];
								playerTeamText.text = "IND";
								opponentTeamText.text = "SA";
								GameConstants.MyCountryID = 0;
								GameConstants.OppCountryID = 3;
								PlayerPrefs.SetString("PlayerTeam", "India");
								break;
							case 10:
								score = PlayerPrefsX.GetIntArray("challenge_level_1_score")[9];
								over = PlayerPrefsX.GetIntArray("challenge_level_1_over")[9];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_1_wicket")[9];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_1_oppscore")[9];
								playerTeamText.text = "IND";
								opponentTeamText.text = "PAK";
								GameConstants.MyCountryID = 0;
								GameConstants.OppCountryID = 4;
								PlayerPrefs.SetString("PlayerTeam", "India");
								break;
						}

						break;
						//Level 2
					case 2:switch (challenges)
						{
								//Challenge 1 Level 2
							case 1:
								score = PlayerPrefsX.GetIntArray("challenge_level_2_score")[0];
								over = PlayerPrefsX.GetIntArray("challenge_level_2_over")[0];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[0];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[0];
								playerTeamText.text = "ENG";
								opponentTeamText.text = "AUS";
								GameConstants.MyCountryID = 6;
								GameConstants.OppCountryID = 1;
								PlayerPrefs.SetString("PlayerTeam", "England");
								break;
							case 2:
								score = PlayerPrefsX.GetIntArray("challenge_level_2_score")[1];
								over = PlayerPrefsX.GetIntArray("challenge_level_2_over")[1];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[1];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[1];
								playerTeamText.text = "AUS";
								opponentTeamText.text = "SL";
								GameConstants.MyCountryID = 1;
								GameConstants.OppCountryID = 5;
								PlayerPrefs.SetString("PlayerTeam", "Australia");
								break;
							case 3:
								score = PlayerPrefsX.GetIntArray("challenge_level_2_score")[2];
								over = PlayerPrefsX.GetIntArray("challenge_level_2_over")[2];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[2];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[2];
								playerTeamText.text = "ENG";
								opponentTeamText.text = "NZ";
								GameConstants.MyCountryID = 6;
								GameConstants.OppCountryID = 2;
								PlayerPrefs.SetString("PlayerTeam", "England");
								break;
							case 4:
								score = PlayerPrefsX.GetIntArray("challenge_level_2_score")[3];
								over = PlayerPrefsX.GetIntArray("challenge_level_2_over")[3];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[3];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[3];
								playerTeamText.text = "IND";
								opponentTeamText.text = "SA";
								GameConstants.MyCountryID = 0;
								GameConstants.OppCountryID = 3;
								PlayerPrefs.SetString("PlayerTeam", "India");
								break;
							case 5:
								score = PlayerPrefsX.GetIntArray("challenge_level_2_score")[4];
								over = PlayerPrefsX.GetIntArray("challenge_level_2_over")[4];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[4];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[4];
								playerTeamText.text = "AUS";
								opponentTeamText.text = "BAN";
								GameConstants.MyCountryID = 1;
								GameConstants.OppCountryID = 8;
								PlayerPrefs.SetString("PlayerTeam", "Australia");
								break;
							case 6:
								score = PlayerPrefsX.GetIntArray("challenge_level_2_score")[5];
								over = PlayerPrefsX.GetIntArray("challenge_level_2_over")[5];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[5];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[5];
								playerTeamText.text = "IND";
								opponentTeamText.text = "PAK";
								GameConstants.MyCountryID = 0;
								GameConstants.OppCountryID = 4;
								PlayerPrefs.SetString("PlayerTeam", "India");
								break;

							case 7:
								score = PlayerPrefsX.GetIntArray("challenge_level_2_score")[6];
								over = PlayerPrefsX.GetIntArray("challenge_level_2_over")[6];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[6];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[6];
								playerTeamText.text = "IND";
								opponentTeamText.text = "WI";
								GameConstants.MyCountryID = 0;
								GameConstants.OppCountryID = 7;
								PlayerPrefs.SetString("PlayerTeam", "India");
								break;
							case 8:
								score = PlayerPrefsX.GetIntArray("challenge_level_2_score")[7];
								over = PlayerPrefsX.GetIntArray("challenge_level_2_over")[7];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[7];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[7];
								playerTeamText.text = "IND";
								opponentTeamText.text = "ENG";
								GameConstants.MyCountryID = 0;
								GameConstants.OppCountryID = 6;
								PlayerPrefs.SetString("PlayerTeam", "India");
								break;
							case 9:
								score = PlayerPrefsX.GetIntArray("challenge_level_2_score")[8];
								over = PlayerPrefsX.GetIntArray("challenge_level_2_over")[8];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[8];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[8];
								playerTeamText.text = "AUS";
								opponentTeamText.text = "PAK";
								GameConstants.MyCountryID = 1;
								GameConstants.OppCountryID = 4;
								PlayerPrefs.SetString("PlayerTeam", "Australia");
								break;
							case 10:
								score = PlayerPrefsX.GetIntArray("challenge_level_2_score")[9];
								over = PlayerPrefsX.GetIntArray("challenge_level_2_over")[9];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_2_wicket")[9];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_2_oppscore")[9];
								playerTeamText.text = "SA";
								opponentTeamText.text = "AUS";
								GameConstants.MyCountryID = 3;
								GameConstants.OppCountryID = 1;
								PlayerPrefs.SetString("PlayerTeam", "South Africa");
								break;
						}
						break;
						//Level 3
					case 3: switch (challenges)
						{
								//Challenge 1 Level 3
							case 1:
								score = PlayerPrefsX.GetIntArray("challenge_level_3_score")[0];
								over = PlayerPrefsX.GetIntArray("challenge_level_3_over")[0];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_3_wicket")[0];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_3_oppscore")[0];
								playerTeamText.text = "ENG";
								opponentTeamText.text = "PAK";
								GameConstants.MyCountryID = 6;
								GameConstants.OppCountryID = 4;
								PlayerPrefs.SetString("PlayerTeam", "England");
								break;
							case 2:
								score = PlayerPrefsX.GetIntArray("challenge_level_3_score")[1];
								over = PlayerPrefsX.GetIntArray("challenge_level_3_over")[1];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_3_wicket")[1];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_3_oppscore")[1];
								playerTeamText.text = "IND";
								opponentTeamText.text = "SL";
								GameConstants.MyCountryID = 0;
								GameConstants.OppCountryID = 5;
								PlayerPrefs.SetString("PlayerTeam", "India");
								break;
							case 3:
								score = PlayerPrefsX.GetIntArray("challenge_level_3_score")[2];
								over = PlayerPrefsX.GetIntArray("challenge_level_3_over")[2];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_3_wicket")[2];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_3_oppscore")[2];
								playerTeamText.text = "IND";
								opponentTeamText.text = "ZIM";
								GameConstants.MyCountryID = 0;
								GameConstants.OppCountryID = 9;
								PlayerPrefs.SetString("PlayerTeam", "India");
								break;
							case 4:
								score = PlayerPrefsX.GetIntArray("challenge_level_3_score")[3];
								over = PlayerPrefsX.GetIntArray("challenge_level_3_over")[3];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_3_wicket")[3];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_3_oppscore")[3];
								playerTeamText.text = "AUS";
								opponentTeamText.text = "PAK";
								GameConstants.MyCountryID = 1;
								GameConstants.OppCountryID = 4;
								PlayerPrefs.SetString("PlayerTeam", "Australia");
								break;
							case 5:
								score = PlayerPrefsX.GetIntArray("challenge_level_3_score")[4];
								over = PlayerPrefsX.GetIntArray("challenge_level_3_over")[4];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_3_wicket")[4];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_3_oppscore")[4];
								playerTeamText.text = "PAK";
								opponentTeamText.text = "IND";
								GameConstants.MyCountryID = 4;
								GameConstants.OppCountryID = 0;
								PlayerPrefs.SetString("PlayerTeam", "Pakistan");
								break;
							case 6:
								score = PlayerPrefsX.GetIntArray("challenge_level_3_score")[5];
								over = PlayerPrefsX.GetIntArray("challenge_level_3_over")[5];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_3_wicket")[5];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_3_oppscore")[5];
								playerTeamText.text = "AUS";
								opponentTeamText.text = "WI";
								GameConstants.MyCountryID = 1;
								GameConstants.OppCountryID = 7;
								PlayerPrefs.SetString("PlayerTeam", "Australia");
								break;

							case 7:
								score = PlayerPrefsX.GetIntArray("challenge_level_3_score")[6];
								over = PlayerPrefsX.GetIntArray("challenge_level_3_over")[6];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_3_wicket")[6];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_3_oppscore")[6];
								playerTeamText.text = "ENG";
								opponentTeamText.text = "BAN";
								GameConstants.MyCountryID = 6;
								GameConstants.OppCountryID = 8;
								PlayerPrefs.SetString("PlayerTeam", "England");
								break;
							case 8:
								score = PlayerPrefsX.GetIntArray("challenge_level_3_score")[7];
								over = PlayerPrefsX.GetIntArray("challenge_level_3_over")[7];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_3_wicket")[7];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_3_oppscore")[7];
								playerTeamText.text = "ENG";
								opponentTeamText.text = "WI";
								GameConstants.MyCountryID = 6;
								GameConstants.OppCountryID = 7;
								PlayerPrefs.SetString("PlayerTeam", "England");
								break;
							case 9:
								score = PlayerPrefsX.GetIntArray("challenge_level_3_score")[8];
								over = PlayerPrefsX.GetIntArray("challenge_level_3_over")[8];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_3_wicket")[8];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_3_oppscore")[8];
								playerTeamText.text = "IND";
								opponentTeamText.text = "PAK";
								GameConstants.MyCountryID = 0;
								GameConstants.OppCountryID = 4;
								PlayerPrefs.SetString("PlayerTeam", "India");
								break;
							case 10:
								score = PlayerPrefsX.GetIntArray("challenge_level_3_score")[9];
								over = PlayerPrefsX.GetIntArray("challenge_level_3_over")[9];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_3_wicket")[9];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_3_oppscore")[9];
								playerTeamText.text = "IND";
								opponentTeamText.text = "NZ";
								GameConstants.MyCountryID = 0;
								GameConstants.OppCountryID = 2;
								PlayerPrefs.SetString("PlayerTeam", "India");
								break;
						}
						break;
						//Level 4
					case 4:switch (challenges)
						{
								//Challenge 1 Level 4
							case 1:
								score = PlayerPrefsX.GetIntArray("challenge_level_4_score")[0];
								over = PlayerPrefsX.GetIntArray("challenge_level_4_over")[0];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[0];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[0];
								playerTeamText.text = "PAK";
								opponentTeamText.text = "ENG";
								GameConstants.MyCountryID = 4;
								GameConstants.OppCountryID = 6;
								PlayerPrefs.SetString("PlayerTeam", "Pakistan");
								break;
							case 2:
								score = PlayerPrefsX.GetIntArray("challenge_level_4_score")[1];
								over = PlayerPrefsX.GetIntArray("challenge_level_4_over")[1];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[1];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[1];
								playerTeamText.text = "IND";
								opponentTeamText.text = "ZIM";
								GameConstants.MyCountryID = 0;
								GameConstants.OppCountryID = 9;
								PlayerPrefs.SetString("PlayerTeam", "India");
								break;
							case 3:
								score = PlayerPrefsX.GetIntArray("challenge_level_4_score")[2];
								over = PlayerPrefsX.GetIntArray("challenge_level_4_over")[2];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[2];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[2];
								playerTeamText.text = "AUS";
								opponentTeamText.text = "PAK";
								GameConstants.MyCountryID = 1;
								GameConstants.OppCountryID = 4;
								PlayerPrefs.SetString("PlayerTeam", "Australia");
								break;
							case 4:
								score = PlayerPrefsX.GetIntArray("challenge_level_4_score")[3];
								over = PlayerPrefsX.GetIntArray("challenge_level_4_over")[3];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[3];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[3];
								playerTeamText.text = "IND";
								opponentTeamText.text = "PAK";
								GameConstants.MyCountryID = 0;
								GameConstants.OppCountryID = 4;
								PlayerPrefs.SetString("PlayerTeam", "India");
								break;
							case 5:
								score = PlayerPrefsX.GetIntArray("challenge_level_4_score")[4];
								over = PlayerPrefsX.GetIntArray("challenge_level_4_over")[4];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[4];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[4];
								playerTeamText.text = "PAK";
								opponentTeamText.text = "ENG";
								GameConstants.MyCountryID = 4;
								GameConstants.OppCountryID = 6;
								PlayerPrefs.SetString("PlayerTeam", "Pakistan");
								break;
							case 6:
								score = PlayerPrefsX.GetIntArray("challenge_level_4_score")[5];
								over = PlayerPrefsX.GetIntArray("challenge_level_4_over")[5];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[5];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[5];
								playerTeamText.text = "AUS";
								opponentTeamText.text = "BAN";
								GameConstants.MyCountryID = 1;
								GameConstants.OppCountryID = 8;
								PlayerPrefs.SetString("PlayerTeam", "Australia");
								break;

							case 7:
								score = PlayerPrefsX.GetIntArray("challenge_level_4_score")[6];
								over = PlayerPrefsX.GetIntArray("challenge_level_4_over")[6];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[6];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[6];
								playerTeamText.text = "ENG";
								opponentTeamText.text = "IND";
								GameConstants.MyCountryID = 6;
								GameConstants.OppCountryID = 0;
								PlayerPrefs.SetString("PlayerTeam", "England");
								break;
							case 8:
								score = PlayerPrefsX.GetIntArray("challenge_level_4_score")[7];
								over = PlayerPrefsX.GetIntArray("challenge_level_4_over")[7];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[7];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[7];
								playerTeamText.text = "ENG";
								opponentTeamText.text = "AUS";
								GameConstants.MyCountryID = 6;
								GameConstants.OppCountryID = 1;
								PlayerPrefs.SetString("PlayerTeam", "England");
								break;
							case 9:
								score = PlayerPrefsX.GetIntArray("challenge_level_4_score")[8];
								over = PlayerPrefsX.GetIntArray("challenge_level_4_over")[8];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[8];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[8];
								playerTeamText.text = "IND";
								opponentTeamText.text = "AUS";
								GameConstants.MyCountryID = 0;
								GameConstants.OppCountryID = 1;
								PlayerPrefs.SetString("PlayerTeam", "India");
								break;
							case 10:
								score = PlayerPrefsX.GetIntArray("challenge_level_4_score")[9];
								over = PlayerPrefsX.GetIntArray("challenge_level_4_over")[9];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_4_wicket")[9];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_4_oppscore")[9];
								playerTeamText.text = "NZ";
								opponentTeamText.text = "WI";
								GameConstants.MyCountryID = 2;
								GameConstants.OppCountryID = 7;
								PlayerPrefs.SetString("PlayerTeam", "New Zealand");
								break;
						}
						break;
						//Level 5
					case 5: switch (challenges)
						{
								//Challenge 1 Level 5
							case 1:
								score = PlayerPrefsX.GetIntArray("challenge_level_5_score")[0];
								over = PlayerPrefsX.GetIntArray("challenge_level_5_over")[0];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_5_wicket")[0];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_5_oppscore")[0];
								playerTeamText.text = "IND";
								opponentTeamText.text = "AUS";
								GameConstants.MyCountryID = 0;
								GameConstants.OppCountryID = 1;
								PlayerPrefs.SetString("PlayerTeam", "India");
								break;
							case 2:
								score = PlayerPrefsX.GetIntArray("challenge_level_5_score")[1];
								over = PlayerPrefsX.GetIntArray("challenge_level_5_over")[1];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_5_wicket")[1];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_5_oppscore")[1];
								playerTeamText.text = "PAK";
								opponentTeamText.text = "SL";
								GameConstants.MyCountryID = 4;
								GameConstants.OppCountryID = 5;
								PlayerPrefs.SetString("PlayerTeam", "Pakistan");
								break;
							case 3:
								score = PlayerPrefsX.GetIntArray("challenge_level_5_score")[2];
								over = PlayerPrefsX.GetIntArray("challenge_level_5_over")[2];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_5_wicket")[2];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_5_oppscore")[2];
								playerTeamText.text = "AUS";
								opponentTeamText.text = "SA";
								GameConstants.MyCountryID = 1;
								GameConstants.OppCountryID = 3;
								PlayerPrefs.SetString("PlayerTeam", "Australia");
								break;
							case 4:
								score = PlayerPrefsX.GetIntArray("challenge_level_5_score")[3];
								over = PlayerPrefsX.GetIntArray("challenge_level_5_over")[3];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_5_wicket")[3];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_5_oppscore")[3];
								playerTeamText.text = "PAK";
								opponentTeamText.text = "BAN";
								GameConstants.MyCountryID = 4;
								GameConstants.OppCountryID = 8;
								PlayerPrefs.SetString("PlayerTeam", "Pakistan");
								break;
							case 5:
								score = PlayerPrefsX.GetIntArray("challenge_level_5_score")[4];
								over = PlayerPrefsX.GetIntArray("challenge_level_5_over")[4];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_5_wicket")[4];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_5_oppscore")[4];
								playerTeamText.text = "ENG";
								opponentTeamText.text = "AUS";
								GameConstants.MyCountryID = 6;
								GameConstants.OppCountryID = 1;
								PlayerPrefs.SetString("PlayerTeam", "England");
								break;

							case 6:
								score = PlayerPrefsX.GetIntArray("challenge_level_5_score")[5];
								over = PlayerPrefsX.GetIntArray("challenge_level_5_over")[5];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_5_wicket")[5];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_5_oppscore")[5];
								playerTeamText.text = "PAK";
								opponentTeamText.text = "IND";
								GameConstants.MyCountryID = 4;
								GameConstants.OppCountryID = 0;
								PlayerPrefs.SetString("PlayerTeam", "Pakistan");
								break;
							case 7:
								score = PlayerPrefsX.GetIntArray("challenge_level_5_score")[6];
								over = PlayerPrefsX.GetIntArray("challenge_level_5_over")[6];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_5_wicket")[6];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_5_oppscore")[6];
								playerTeamText.text = "AUS";
								opponentTeamText.text = "SA";
								GameConstants.MyCountryID = 1;
								GameConstants.OppCountryID = 3;
								PlayerPrefs.SetString("PlayerTeam", "Australia");
								break;
							case 8:
								score = PlayerPrefsX.GetIntArray("challenge_level_5_score")[7];
								over = PlayerPrefsX.GetIntArray("challenge_level_5_over")[7];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_5_wicket")[7];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_5_oppscore")[7];
								playerTeamText.text = "IND";
								opponentTeamText.text = "ENG";
								GameConstants.MyCountryID = 0;
								GameConstants.OppCountryID = 6;
								PlayerPrefs.SetString("PlayerTeam", "India");
								break;
							case 9:
								score = PlayerPrefsX.GetIntArray("challenge_level_5_score")[8];
								over = PlayerPrefsX.GetIntArray("challenge_level_5_over")[8];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_5_wicket")[8];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_5_oppscore")[8];
								playerTeamText.text = "IND";
								opponentTeamText.text = "AUS";
								GameConstants.MyCountryID = 0;
								GameConstants.OppCountryID = 1;
								PlayerPrefs.SetString("PlayerTeam", "India");
								break;
							case 10:
								score = PlayerPrefsX.GetIntArray("challenge_level_5_score")[9];
								over = PlayerPrefsX.GetIntArray("challenge_level_5_over")[9];
								wickets = PlayerPrefsX.GetIntArray("challenge_level_5_wicket")[9];
								opponentScore = PlayerPrefsX.GetIntArray("challenge_level_5_oppscore")[9];
								playerTeamText.text = "IND";
								opponentTeamText.text = "PAK";
								GameConstants.MyCountryID = 0;
								GameConstants.OppCountryID = 4;
								PlayerPrefs.SetString("PlayerTeam", "India");
								break;
						}
						break;
				}

						// Runs after a case above has set PlayerTeam, so the roster copies use the
						// challenge's team.
						SaveProfile();


					// Applies the chosen preset to BowlerScript and the labels, and keeps
					// totalWickets equal to wickets for Out.
					BowlerScript.currentOver = over;
					currentOver.text = over.ToString();
					opponentScoreText.text = opponentScore.ToString();
					totalWickets = wickets;
			}
			// SetScore's checks read tempscore, so it starts from the preset score.
			tempscore = score;
			// Base for coinsEarned. The six bonuses, the out penalties and the win payout all move
			// the balance after this point.
			previousCoins = StoreHelper.totalUserCoins;

            // Only the match UI stays visible on this path.
            netPracticeUI.SetActive(false);
			netpractice_UI_Panel.SetActive (false);
			vellevikContestBottomUI.SetActive(false);
            matchUI.SetActive(true);


			// Challenge labels were set per case above. Other matches take them from
			// GameConstants.
			if (!GameConstants.isChallengeMode){
            playerTeamText.text = GameConstants.getAbbrevaitedTeams();
            opponentTeamText.text = GameConstants.getAbbrevaitedOppTeams();
			}

			// Sets up slot one as the first striker before the scorecard names are filled in.
			setLeftRight (currentBatsman1);
			setPlayers ();
            GameConstants.gameplaysBeforePrizeSignin++;
			// Both openers start on the card as NOT OUT with 0 runs and 0 balls.
			scoreStatusText[currentBatsman1].text = "NOT OUT";
			scoreStatusText[currentBatsman2].text = "NOT OUT";
			scoreRunsText[currentBatsman1].text = "0";
			scoreRunsText[currentBatsman2].text = "0";
			scoreBallsText[currentBatsman1].text = "0";
			scoreBallsText[currentBatsman2].text = "0";
			scoreText.text = score.ToString();
            wicketText.text = wickets.ToString();
 
			playerTeamScoreboardText1.text = PlayerPrefs.GetString("PlayerTeam");
			playerTeamScoreboardText2.text = PlayerPrefs.GetString("PlayerTeam");
			playerScoreboardScoreText.text = score.ToString();
			playerWicketsText.text = wickets.ToString();
			// Shown before the first ball: the whole target over 60 balls, times 6, which equals
			// target / 10. A target of 150 gives 15. updateOvers later uses the runs still needed
			// in place of the target.
			float requiredRunRate = (((float)opponentScore) / 60) * 6;
            if (requiredRunRate < 0)
            {
                requiredRunRate = 0;
            }
            reqdRate.text = requiredRunRate.ToString();

            // Random.Range with int bounds excludes the upper bound, so this label shows a value
            // from 1 to 10.
            opponentWicketText.text = UnityEngine.Random.Range(1,11).ToString();
			// Fills the pause-screen lines with the starting score before any ball.
			updatePauseScreenScore();

			// Bookie and coach flags, and BookieCount, are cleared for every new match.
			GameConstants.isBookieOn = false;
			GameConstants.isBowlingCoachOn = false;
			GameConstants.isBattingCoachOn = false;
			GameConstants.BookieCount = 0;
		} else {

			// Net-practice super over. The batting hand comes from the saved style, and the
			// super-over labels start at zero.
			if (GameConstants.isNetPractice) {
				FlurryHelper.LogEvent ("Start Screen - SS");
				// Any saved style other than exactly "Right" counts as left-handed.
				if (PlayerPrefs.GetString ("Player Batting Style") == "Right") {
					RightHanded = true;
				} else {
					RightHanded = false;
				}
				netPracticeUI.SetActive (true);
				netpractice_UI_Panel.SetActive (true);
				vellevikContestBottomUI.SetActive(false);
				matchUI.SetActive (false);
				playerRunsNetPracticeText.text = "0";
				// Best points appear only once a Highest_points value has been stored.
				if (PlayerPrefs.HasKey ("Highest_points")) {
					Best_Score.text = PlayerPrefs.GetInt ("Highest_points").ToString ();
				}
				playerBowlerTypeText.text = GameConstants.bowlerType;
				netOverText.text = "0";
				// Country label from SuperScorer_team_selection.country_number, 0 to 8. Any other
				// value leaves the label's existing text.
				switch (SuperScorer_team_selection.country_number) {
				case 0:
					SO_CountryName.text = "IND";
					break;
				case 1:
					SO_CountryName.text = "SL";
					break;
				case 2:
					SO_CountryName.text = "SA";
					break;
				case 3:
					SO_CountryName.text = "PAK";
					break;
				case 4:
					SO_CountryName.text = "WI";
					break;
				case 5:
					SO_CountryName.text = "ENG";
					break;
				case 6:
					SO_CountryName.text = "AUS";
					break;
				case 7:
					SO_CountryName.text = "NZ";
					break;
				case 8:
					SO_CountryName.text = "BAN";
					break;
				}
			} else if (GameConstants.isGalrotroContest)
			{
				// Contest mode shows only its bottom bar with the best score, and counts one more
				// contest match.
				FlurryHelper.LogEvent ("Start - VF Mode");
				matchUI.SetActive (false);
				netPracticeUI.SetActive (false);
				netpractice_UI_Panel.SetActive (false);
				vellevikContestBottomUI.SetActive(true);
				vellevikContestBestScoreText.text = GameConstants.galrotroBestScore.ToString();
				GameConstants.vellevikMatchesCount++;
			}
		}
	}

	/// <summary>
	/// For the current PlayerTeam, copies the PlayersTemp, PlayerTypeTemp, BattingStyleTemp and
	/// SkillIndexTemp arrays onto the matching keys without Temp. The last four lines write each of
	/// those keys back with its own value.
	/// </summary>
	private void SaveProfile()
	{
		PlayerPrefsX.SetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_" + "Players", PlayerPrefsX.GetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_" + "PlayersTemp"));
		PlayerPrefsX.SetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_" + "PlayerType", PlayerPrefsX.GetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_" + "PlayerTypeTemp"));
		PlayerPrefsX.SetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_" + "BattingStyle", PlayerPrefsX.GetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_" + "BattingStyleTemp"));
		PlayerPrefsX.SetIntArray (PlayerPrefs.GetString ("PlayerTeam") + "_" + "SkillIndex", PlayerPrefsX.GetIntArray (PlayerPrefs.GetString ("PlayerTeam") + "_" + "SkillIndexTemp"));
		PlayerPrefsX.SetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_" + "Players", PlayerPrefsX.GetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_" + "Players"));
		PlayerPrefsX.SetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_" + "PlayerType", PlayerPrefsX.GetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_" + "PlayerType"));
		PlayerPrefsX.SetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_" + "BattingStyle", PlayerPrefsX.GetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_" + "BattingStyle"));
		PlayerPrefsX.SetIntArray (PlayerPrefs.GetString ("PlayerTeam") + "_" + "SkillIndex", PlayerPrefsX.GetIntArray (PlayerPrefs.GetString ("PlayerTeam") + "_" + "SkillIndex"));
	}

	private void updatePauseScreenScore(){
		scorePauseLine1Text.text = (PlayerPrefs.GetString ("PlayerTeam") + " - " + score.ToString () + "/" + totalWickets.ToString() + "  IN  " + over.ToString() + "." + overBall.ToString() + " OVERS ");
		scorePauseLine3Text.text = (PlayerPrefs.GetString ("PlayerTeam") + " trail by " + (opponentScore - score).ToString() + " runs with " + (10 - totalWickets).ToString()+ " wickets remaining") ;

	}

	private void updateBatsmanScore(){
        player1NameText = PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_" + "PlayersTemp")[currentBatsman1];
        player2NameText = PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_" + "PlayersTemp")[currentBatsman2];
        // Keeps the last space-separated word, so "First Middle Last" becomes "Last". A name
        // without spaces is kept whole.
        player1NameText = player1NameText.Trim().Split(' ').LastOrDefault().Trim();
        player2NameText = player2NameText.Trim().Split(' ').LastOrDefault().Trim();
		// Because setLeftRight runs for the striker, hand, skill and bowler follow any change of
		// strike.
		if (isPlayer1Batting) {
			setLeftRight (currentBatsman1);
			scorePauseLine2Text.text = ("( " + player1NameText + " " + player1ScoreText + "*, " + player2NameText + " " + player2ScoreText + " )");
		} else {
			setLeftRight (currentBatsman2);
			scorePauseLine2Text.text = ("( " + player1NameText + " " + player1ScoreText + ", " + player2NameText + " " + player2ScoreText + "* )");
		}
	}

	/// <summary>
	/// For the current PlayerTeam, loads the batting style and skill at batsmanIndex and sets
	/// RightHanded and currentBatsmanSkill. It then has MatchScript and BowlerScript reselect the
	/// bowler and the batting side. The index must exist in both stored arrays.
	/// </summary>
	private void setLeftRight(int batsmanIndex){
		string battingStyle = PlayerPrefsX.GetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_" + "BattingStyle")[batsmanIndex];
		// Skill after losses: with loseCount 1, batsmen at index 0 to 4 get skill 5 and the rest
		// keep their stored skill. From 2 losses on, every batsman gets 5. Winning resets
		// loseCount to 0.
		if (GameConstants.loseCount == 1) {
			if (batsmanIndex <= 4) {
				currentBatsmanSkill = 5;
			} else
				currentBatsmanSkill = PlayerPrefsX.GetIntArray (PlayerPrefs.GetString ("PlayerTeam") + "_" + "SkillIndex") [batsmanIndex];
		} else if (GameConstants.loseCount >= 2) {
			currentBatsmanSkill = 5;
		} else {
			currentBatsmanSkill = PlayerPrefsX.GetIntArray (PlayerPrefs.GetString ("PlayerTeam") + "_" + "SkillIndex") [batsmanIndex];
		}
		// Any style other than exactly "Right" counts as left-handed.
		if (battingStyle == "Right") {
			RightHanded = true;
		} else {
			RightHanded = false;
		}
		// The flag is cleared just before its test, so the bowler reselect runs on every call.
		isFirstBall = false;
		if (!isFirstBall) {
			matchScript.SelectCorrectBowler ();
			bowlerScript.ShowCorrectBowler ();
		}
		matchScript.SelectBatsmanSide();
	}

	/// <summary>
	/// Brings in a new super-over batsman after a wicket. It waits 1.3 s, picks a hand with
	/// Range(0, 2), which gives 0 (right-handed) or 1 (left-handed), and reselects the bowler. It
	/// then shows the New batsman banner for 0.75 s and sets the batting side. Both waits use
	/// scaled time.
	/// </summary>
	private IEnumerator New_setLeftRight_SuperOver() {
		yield return new WaitForSeconds (1.3f);
		int choose_batting_style = UnityEngine.Random.Range (0, 2);
		if (choose_batting_style == 0) {
			RightHanded = true;
		} else {
			RightHanded = false;
		}
	
		isFirstBall = false;
		if (!isFirstBall) {
			matchScript.SelectCorrectBowler ();
			bowlerScript.ShowCorrectBowler ();
		}
		New_batsman_text.gameObject.SetActive (true);
		yield return new WaitForSeconds (0.75f);

		New_batsman_text.gameObject.SetActive (false);
		matchScript.SelectBatsmanSide ();
	}
    /// <summary>
    /// Entry point for the runs of a shot. The steps that must happen at once run here: six and
    /// four counts, challenge flags, tempscore and the result tests. The visible update is handed
    /// to updateScoreText, which starts in every mode.
    /// </summary>
    public void SetScore(int runs)
    {
		if (!GameConstants.isGalrotroContest) {

			// Outside the contest, a six raises the career six count and reports it through
			// Unity's Social API.
			if (runs == 6) {
				CareerScript.profileSixesHit++;
				Social.ReportScore (CareerScript.profileSixesHit, "YOUR_SIXES_ACHIEVEMENT_ID", (bool success) => {
					// handle success or failure
				});
				Debug.Log ("Working on phone.............");
				total_sixes++;
			}
			if (runs == 4) {
				total_fours++;
			}
			// Challenge mode keeps these values for the checkChallenge call at the end of
			// updateScoreText.
			if (GameConstants.isChallengeMode) {
				isShotHit = true;
				currentRun = runs;
			}
			// tempscore rises now, 1.5 s before score, so a win can be declared on the shot
			// itself.
			if (!GameConstants.isNetPractice) {
				tempscore += runs;
				// Normal chase: the target is reached when tempscore is at least opponentScore
				// with under 10 down. With a target of 120 and 116 before a four, 120 wins. The
				// no-ball and wide paths need score to go strictly above opponentScore.
				if (!(PlayerPrefs.GetString ("Tournament in Progress") == "Tournament4") && !GameConstants.isChallengeMode) {
					if (wickets < oppWicketConst && tempscore >= opponentScore) {
						// On the winning shot, the striker's runs are also added here when the
						// striker's roster name equals Player Profile Name.
						if (isPlayer1Batting) {
							if (PlayerPrefs.GetString ("Player Profile Name") == 
								PlayerPrefsX.GetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_" + "PlayersTemp") [currentBatsman1]) {
								player1Runs = player1Runs + runs;
							}
							if (runs == 6 && 
							    PlayerPrefs.GetString ("Player Profile Name") == PlayerPrefsX.GetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_" + "PlayersTemp") [currentBatsman1]) {
							}
						} else {
							if (PlayerPrefs.GetString ("Player Profile Name") == 
								PlayerPrefsX.GetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_" + "PlayersTemp") [currentBatsman2]) {
								player2Runs = player2Runs + runs;
							}
							if (runs == 6 && 
							    PlayerPrefs.GetString ("Player Profile Name") == PlayerPrefsX.GetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_" + "PlayersTemp") [currentBatsman2]) {
							}
						}
						Win ();
					}
				} else if (PlayerPrefs.GetString ("Tournament in Progress") == "Tournament4" && !GameConstants.isChallengeMode) {
	
					if (isPlayer1Batting) {
						if (PlayerPrefs.GetString ("Player Profile Name") == 
							PlayerPrefsX.GetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_" + "PlayersTemp") [currentBatsman1]) {
						}
						if (runs == 6 && 
						    PlayerPrefs.GetString ("Player Profile Name") == PlayerPrefsX.GetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_" + "PlayersTemp") [currentBatsman1]) {
						}
					} else {
						if (PlayerPrefs.GetString ("Player Profile Name") == 
							PlayerPrefsX.GetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_" + "PlayersTemp") [currentBatsman2]) {
						}
						if (runs == 6 && 
						    PlayerPrefs.GetString ("Player Profile Name") == PlayerPrefsX.GetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_" + "PlayersTemp") [currentBatsman2]) {
						}
					}
					Debug.Log ("our score : " + tempscore);
					Debug.Log ("Opponent score :" + opponentScore);
					print ("our wickets : " + wickets);
					print ("Opponent wickets : " + oppWicketConst);
					// Knockout rules, keyed by _Current_PremierMatch. Match 0 needs three sixes
					// within 10 overs. Matches 1, 2, 4 and 5 need tempscore strictly above the
					// target with under 10 down. Match 3 is a run-rate rule, and match 6 needs
					// more than 7 fours and sixes together. A win stores knock_N as 1. Apart from
					// match 3, a match is lost at 10 wickets or from the tenth over on.
					switch (Knockout_challenges._Current_PremierMatch) {
					//Match 1
					case 0:
						// The six count is zeroed after this win.
						if (total_sixes >= 3 && over <= 10) {
							Win ();
							PlayerPrefs.SetInt ("knock_1", 1);
							PlayerPrefs.Save ();
							total_sixes = 0;
						}
						if (wickets == 10 || over >= 10) {
							StartCoroutine (DelayLose ());
						}
						break;
					//Match 2
					case 1:
						if (wickets < oppWicketConst && tempscore > opponentScore && over <= 10) {
							
							print ("++++++++++++++");
							Win ();
							PlayerPrefs.SetInt ("knock_2", 1);
							PlayerPrefs.Save ();

						}
						if (wickets == 10 || over >= 10) {
							StartCoroutine (DelayLose ());
						}
						break;
					//Match3
					case 2:
						if (wickets < oppWicketConst && tempscore > opponentScore && over <= 10) {
							Win ();
							PlayerPrefs.SetInt ("knock_3", 1);
							PlayerPrefs.Save ();
						}
						if (wickets == 10 || over >= 10) {
							StartCoroutine (DelayLose ());
						}
						break;
					//Match 4
					case 3:
						// Float division, so a zero over gives infinity or NaN rather than
						// throwing. With tempscore 50 and over 5, runsPerOver is 10, which clears the win
						// line of 9.
						float runsPerOver = (float)tempscore / over;
						if (over > 4 && runsPerOver > 9) {
							Win ();
							PlayerPrefs.SetInt ("knock_4", 1);
							PlayerPrefs.Save ();
						}
						// Lost when still under nine an over after the fifth over, or all out.
						if ((runsPerOver < 9f && over > 5) || (wickets >= 10)) {
							StartCoroutine (DelayLose ());
						}
						break;
					//Match 5
					case 4:
						if (wickets < oppWicketConst && tempscore > opponentScore && over <= 10) {
							Win ();
							PlayerPrefs.SetInt ("knock_5", 1);
							PlayerPrefs.Save ();

						}
						if (wickets == 10 || over >= 10) {
							StartCoroutine (DelayLose ());
						}
						break;
				//Match 6
					case 5:
						if (wickets < oppWicketConst && tempscore > opponentScore && over <= 10) {
							Win ();
							PlayerPrefs.SetInt ("knock_6", 1);
							PlayerPrefs.Save ();
						}
						if (wickets == 10 || over >= 10) {
							StartCoroutine (DelayLose ());
						}
						break;
				//Match 7
					case 6:
						// Fours and sixes are zeroed after the win, as total_sixes is in match 1.
						if (wickets < oppWicketConst && over <= 10 && total_sixes + total_fours > 7) {
							Win ();
							PlayerPrefs.SetInt ("knock_7", 1);
							PlayerPrefs.Save ();
							total_sixes = 0;
							total_fours = 0;
						}
						if (wickets == 10 || over >= 10) {
							StartCoroutine (DelayLose ());
						}
						break;
					}
				}
			}
		}
		// Starts in every mode, including the contest, which skipped the block above.
		StartCoroutine (updateScoreText (runs));


	}

	/// <summary>
	/// Applies a shot's runs 1.5 s of scaled time after SetScore. It first clears an active power
	/// shot, then, per mode, adds the runs to score, shows the popup and updates the cards, strike,
	/// scoreboard and run rate. Knockout rules are tested again, and challenge mode is checked at
	/// the very end.
	/// </summary>
	private IEnumerator updateScoreText(int runs){
		yield return new WaitForSeconds (1.5f);
		// A power shot lasts one shot: the counters are refreshed and the indicator for the
		// current mode is hidden.
		if (MatchScript.isPowerShot) {
			PowerShotScript.CallUpdate(StoreHelper.totalPowerShots);
			VellevikShotScript.CallUpdate(StoreHelper.totalVodaShots);
			MatchScript.isPowerShot = false;
			if(!GameConstants.isNetPractice){
				matchScript.sptPowerShotActive.gameObject.SetActive(false);
			}else{
				matchScript.sptPowerShotActive2.gameObject.SetActive(false);
			}
			Debug.Log("Power shot deactivated.");
		}
		if (!GameConstants.isNetPractice && !GameConstants.isGalrotroContest) {
			currentRunText.text = runs.ToString ();
			// score catches up here with the tempscore raised in SetScore.
			score += runs;

		
			// Each six pays 30 coins, and Out takes 30 back for each wicket.
			if (runs == 6) {
				StoreHelper.totalUserCoins += 30;
			}
			scoreText.text = score.ToString ();


			// Dot balls show no popup, and a single gets the singular label. The 1.35 s wait holds
			// back every step below it, so the cards and checks update about 2.85 s after the
			// shot.
			if (runs != 0) {
				if (runs == 1) {
					RunsPopup.text = runs.ToString () + " Run";
					RunsShadow.text = runs.ToString () + " Run";
					RunsPopup.gameObject.SetActive (true);
					RunsPopup.GetComponent<Animation> ().Play ();
					yield return new WaitForSeconds (1.35f);
					RunsPopup.gameObject.SetActive (false);
				} else {
					RunsPopup.text = runs.ToString () + " Runs";
					RunsShadow.text = runs.ToString () + " Runs";
					RunsPopup.gameObject.SetActive (true);
					RunsPopup.GetComponent<Animation> ().Play ();
					yield return new WaitForSeconds (1.35f);
					RunsPopup.gameObject.SetActive (false);
				}
			}

			// The striker's slot takes the runs. The career highest score moves only when the
			// striker's roster name equals Player Profile Name and the new total beats it.
			if (isPlayer1Batting) {
				player1Runs = player1Runs + runs;
				player1ScoreText = player1Runs;
				scoreRunsText [currentBatsman1].text = player1Runs.ToString ();
				scoreStatusText [currentBatsman1].text = "NOT OUT";
				if (PlayerPrefs.GetString ("Player Profile Name") == 
					PlayerPrefsX.GetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_" + "PlayersTemp") [currentBatsman1] && player1Runs > CareerScript.profileHighestScore) {
					CareerScript.profileHighestScore = player1Runs;
				}
				if (runs == 4) {
					player1Fours++;
					scoreFoursText [currentBatsman1].text = player1Fours.ToString ();
				}
				if (runs == 6) {

					if (PlayerPrefs.GetString ("Player Profile Name") == 
						PlayerPrefsX.GetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_" + "PlayersTemp") [currentBatsman1]) {
					}
					player1Sixes++;
					scoreSixesText [currentBatsman1].text = player1Sixes.ToString ();
				}



			} else {
				player2Runs = player2Runs + runs;
				player2ScoreText = player2Runs;
				scoreRunsText [currentBatsman2].text = player2Runs.ToString ();
				scoreStatusText [currentBatsman2].text = "NOT OUT";
				if (PlayerPrefs.GetString ("Player Profile Name") ==
					PlayerPrefsX.GetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_" + "PlayersTemp") [currentBatsman2] &&
					player2Runs > CareerScript.profileHighestScore) {
					CareerScript.profileHighestScore = player2Runs;
				}
				if (runs == 4) {
					player2Fours++;
					scoreFoursText [currentBatsman2].text = player2Fours.ToString ();
				}
				if (runs == 6) {

					if (PlayerPrefs.GetString ("Player Profile Name") == 
						PlayerPrefsX.GetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_" + "PlayersTemp") [currentBatsman2]) {
					}
					player2Sixes++;
					scoreSixesText [currentBatsman2].text = player2Sixes.ToString ();
				}


			}


			// Runs of 1 or 3 swap the strike; other values do not. The swap happens before
			// updateBatsmanScore, so the star and setLeftRight move to the new striker.
			if (runs == 1 || runs == 3) {
				if (isPlayer1Batting) {
					isPlayer1Batting = false;
				} else {
					isPlayer1Batting = true;
				}
			}
			playerTeamScoreboardText1.text = PlayerPrefs.GetString ("PlayerTeam");
			playerTeamScoreboardText2.text = PlayerPrefs.GetString ("PlayerTeam");
			playerScoreboardScoreText.text = score.ToString ();
			playerOversScoreboardText.text = over.ToString ();
			updateBatsmanScore ();
			updatePauseScreenScore ();
			// Run rate is runs per legal ball times 6, so a score of 45 after 3.3 overs gives 45 /
			// 21 * 6, shown as 12.86. Runs over a ball count of zero give infinity, which is shown
			// as 0.
			if (over < 0) {
				float currentRunRate = (float)score / BowlerScript.currentBall;
				if (currentRunRate == Mathf.Infinity) {
					currentRunRate = 0;
				}
				batsmanScoreText.text = "Current R.R : " + currentRunRate.ToString ("F2");
			} else {
				float currentRunRate = (float)score / ((over * 6) + BowlerScript.currentBall) * 6f;
				if (currentRunRate == Mathf.Infinity) {
					currentRunRate = 0;
				}
				batsmanScoreText.text = "Current R.R : " + currentRunRate.ToString ("F2");
			}

			// Knockout rules are tested again using score, which now includes the shot's runs.
			// Match 3 still divides tempscore.
			if (PlayerPrefs.GetString ("Tournament in Progress") == "Tournament4" && !GameConstants.isChallengeMode) {
				switch (Knockout_challenges._Current_PremierMatch) {
				//Match 1
				case 0:
					if (total_sixes >= 3 && over <= 10) {
						Win ();
						PlayerPrefs.SetInt ("knock_1", 1);
						PlayerPrefs.Save ();
						total_sixes = 0;
					}
					if (wickets == 10 || over >= 10) {
						StartCoroutine (DelayLose ());
					}
					break;
			//Match 2
				case 1:
					if (wickets < oppWicketConst && score > opponentScore && over <= 10) {
						Win ();
						PlayerPrefs.SetInt ("knock_2", 1);
						PlayerPrefs.Save ();

					}
					if (wickets == 10 || over >= 10) {
						StartCoroutine (DelayLose ());
					}
					break;
				//Match3
				case 2:
					if (wickets < oppWicketConst && score > opponentScore && over <= 10) {
						Win ();
						PlayerPrefs.SetInt ("knock_3", 1);
						PlayerPrefs.Save ();
					}
					if (wickets == 10 || over >= 10) {
						StartCoroutine (DelayLose ());
					}
					break;
				//Match 4
				case 3:
					float runsPerOver = (float)tempscore / over;
					if (over > 4 && runsPerOver > 9) {
						Win ();
						PlayerPrefs.SetInt ("knock_4", 1);
						PlayerPrefs.Save ();
					}
					if ((runsPerOver < 9f && over > 5) || (wickets >= 10)) {
						StartCoroutine (DelayLose ());
					}
					break;
				//Match 5
				case 4:
					if (wickets < oppWicketConst && score > opponentScore && over <= 10) {
						Win ();
						PlayerPrefs.SetInt ("knock_5", 1);
						PlayerPrefs.Save ();

					}
					if (wickets == 10 || over >= 10) {
						StartCoroutine (DelayLose ());
					}
					break;
				//Match 6
				case 5:
					if (wickets < oppWicketConst && score > opponentScore && over <= 10) {
						Win ();
						PlayerPrefs.SetInt ("knock_6", 1);
						PlayerPrefs.Save ();
					}
					if (wickets == 10 || over >= 10) {
						StartCoroutine (DelayLose ());
					}
					break;
				//Match 7
				case 6:
					if (wickets < oppWicketConst && over <= 10 && total_sixes + total_fours > 7) {
						Win ();
						PlayerPrefs.SetInt ("knock_7", 1);
						PlayerPrefs.Save ();
						total_sixes = 0;
						total_fours = 0;
					}
					if (wickets == 10 || over >= 10) {
						StartCoroutine (DelayLose ());
					}
					break;
				}

			}
		} else if (GameConstants.isNetPractice) {
			score += runs;

			// The super-century achievement unlocks once, the first time score passes 100.
			if (score > 100 && !AchievementsScript.isSuperCentury) {
				AchievementsScript.isSuperCentury = true;
				EndScreenScript._inst.LogAchivements ();
			}

			// Only 6, 4 and 3 earn points, so a six, a four and a single give 25.
			if (runs == 6) {
				Points_in_game += 15;
				SO_Points.text = Points_in_game.ToString ();
			} else if (runs == 4) {
				Points_in_game += 10;
				SO_Points.text = Points_in_game.ToString ();
			} else if (runs == 3) {
				Points_in_game += 5;
				SO_Points.text = Points_in_game.ToString ();
			}
			playerRunsNetPracticeText.text = score.ToString ();

			if (runs != 0) {
				if (runs == 1) {
					RunsPopup.text = runs.ToString () + " Run";
					RunsShadow.text = runs.ToString () + " Run";
					RunsPopup.gameObject.SetActive (true);
					RunsPopup.GetComponent<Animation> ().Play ();
					yield return new WaitForSeconds (1.35f);
					RunsPopup.gameObject.SetActive (false);
				} else {
					RunsPopup.text = runs.ToString () + " Runs";
					RunsShadow.text = runs.ToString () + " Runs";
					RunsPopup.gameObject.SetActive (true);
					RunsPopup.GetComponent<Animation> ().Play ();
					yield return new WaitForSeconds (1.35f);
					RunsPopup.gameObject.SetActive (false);
				}
			}
		} else if (GameConstants.isGalrotroContest)
		{
			// A contest shot adds to score and the contest label only. There are no points or
			// result checks here.
			Debug.Log ("VODAFONE SCORE" + score.ToString());
			score += runs;
			vellevikContestPlayerRunsText.text = score.ToString ();

			if (runs != 0) {
				if (runs == 1) {
					RunsPopup.text = runs.ToString () + " Run";
					RunsShadow.text = runs.ToString () + " Run";
					RunsPopup.gameObject.SetActive (true);
					RunsPopup.GetComponent<Animation> ().Play ();
					yield return new WaitForSeconds (1.35f);
					RunsPopup.gameObject.SetActive (false);
				} else {
					RunsPopup.text = runs.ToString () + " Runs";
					RunsShadow.text = runs.ToString () + " Runs";
					RunsPopup.gameObject.SetActive (true);
					RunsPopup.GetComponent<Animation> ().Play ();
					yield return new WaitForSeconds (1.35f);
					RunsPopup.gameObject.SetActive (false);
				}
			}
		}
		// The challenge check runs on the totals after the runs are added. isShotHit limits it to
		// shots that passed through SetScore in challenge mode.
		if (GameConstants.isChallengeMode && isShotHit) {
			challengemanagerscript.checkChallenge (score, over, wickets , opponentScore);
			isShotHit = false;
		}
	}
	/// <summary>
	/// Shows "Out". After 0.25 s it sets the umpire animator's UmpireAction back to 0 if it reads
	/// 6, and 1 s later it hides the popup.
	/// </summary>
	private IEnumerator PlayOutPopUp(){
		RunsPopup.text = "Out";
		RunsShadow.text = "Out";
		RunsPopup.gameObject.SetActive (true);
		RunsPopup.GetComponent<Animation> ().Play ();
		yield return new WaitForSeconds (0.25f);
		if(skills.Umpire.GetInteger("UmpireAction") == 6)
		{
			skills.Umpire.SetInteger ("UmpireAction", 0);
		}
		yield return new WaitForSeconds (1f);
		RunsPopup.gameObject.SetActive (false);
	}

	/// <summary>
	/// Same timing and umpire reset as PlayOutPopUp, with the No Ball text.
	/// </summary>
	private IEnumerator PlayNoPopup(){
		RunsPopup.text = "No Ball";
		RunsShadow.text = "No Ball";
		RunsPopup.gameObject.SetActive (true);
		RunsPopup.GetComponent<Animation> ().Play ();
		yield return new WaitForSeconds (0.25f);
		if(skills.Umpire.GetInteger("UmpireAction") == 6)
		{
			skills.Umpire.SetInteger ("UmpireAction", 0);
		}
		yield return new WaitForSeconds (1f);
		RunsPopup.gameObject.SetActive (false);
	}
	/// <summary>
	/// Shows Free Hit and plays the animation, but does not hide it afterwards. The next popup
	/// reuses the same text objects.
	/// </summary>
	public void PlayFreeHitPopup(){
		RunsPopup.text = "Free Hit";
		RunsShadow.text = "Free Hit";

		RunsPopup.gameObject.SetActive (true);
		RunsPopup.GetComponent<Animation> ().Play ();
		
	}

	/// <summary>
	/// Shows Not Out for 1.25 s of scaled time. It is public so other scripts can start it.
	/// </summary>
	public IEnumerator PlayNotOutPopup(){
		RunsPopup.text = "Not Out";
		RunsShadow.text = "Not Out";
		RunsPopup.gameObject.SetActive (true);
		RunsPopup.GetComponent<Animation> ().Play ();
		yield return new WaitForSeconds (1.25f);
		RunsPopup.gameObject.SetActive (false);
	}

	/// <summary>
	/// Same sequence as PlayOutPopUp, with the Wide text.
	/// </summary>
	private IEnumerator PlayWidePopup(){
		RunsPopup.text = "Wide";
		RunsShadow.text = "Wide";
		RunsPopup.gameObject.SetActive (true);
		RunsPopup.GetComponent<Animation> ().Play ();
		yield return new WaitForSeconds (0.25f);
		if(skills.Umpire.GetInteger("UmpireAction") == 6)
		{
			skills.Umpire.SetInteger ("UmpireAction", 0);
		}
		yield return new WaitForSeconds (1f);
		RunsPopup.gameObject.SetActive (false);
	}

	/// <summary>
	/// Called once per delivery, after it is settled. It reads isWideBall and isNoBall to tell a
	/// legal ball from an extra. The normal match counts balls and overs, adds the no-ball run and
	/// tests the result. The super over counts balls and ends the session at the chosen number of
	/// overs. The contest only clears extras and adds the no-ball run.
	/// </summary>
	public void updateOvers(){
		if (!GameConstants.isNetPractice && !GameConstants.isGalrotroContest) {
			// A free hit lasts one delivery: it is cleared here and set again only by the no-ball
			// branch below.
			isFreeHit = false;
			// A legal ball counts for the striker and for the over. The sixth ball rolls over, so
			// 2.5 becomes 3.0.
			if (!isWideBall && !isNoBall) {
				if (isPlayer1Batting) {
					player1Balls++;
				} else {
					player2Balls++;
				}
				overBall++;
				if (overBall == 6) {
					over++;
					overBall = 0;
				}
				BowlerScript.currentBall = overBall;
				// On the normal path, ten overs end the innings in every mode. Challenge mode
				// records this as an over-exhausted loss.
				if (over >= 10) {
					if (GameConstants.isChallengeMode) {
						CareerScript.LoseOverExhausted++;
						lose_over_exhausted = true;
						Lose_all_out = false;
					}
					StartCoroutine (DelayLose ());
				}
				currentOver.text = over.ToString () + "." + overBall.ToString ();
				playerOversScoreboardText.text = currentOver.text;
				if (over < 0) {
					float currentRunRate = (float)score / BowlerScript.currentBall;
					if (currentRunRate == Mathf.Infinity) {
						currentRunRate = 0;
					}
					batsmanScoreText.text = "Current R.R : " + currentRunRate.ToString ("F2");
				} else {
					float currentRunRate = (float)score / ((over * 6) + BowlerScript.currentBall) * 6f;
					if (currentRunRate == Mathf.Infinity) {
						currentRunRate = 0;
					}
					batsmanScoreText.text = "Current R.R : " + currentRunRate.ToString ("F2");
				}
			} else if (isNoBall && !isWideBall) {
				currentRunText.text = "1";
				score++;
				tempscore = score;
				scoreText.text = score.ToString ();
				playerScoreboardScoreText.text = score.ToString ();
				// On this path a win needs score strictly above the target.
				if (!(PlayerPrefs.GetString ("Tournament in Progress") == "Tournament4") && !GameConstants.isChallengeMode) {
					if (wickets < oppWicketConst && score > opponentScore) {
						Win ();

					}
				} else if (PlayerPrefs.GetString ("Tournament in Progress") == "Tournament4" && !GameConstants.isChallengeMode) {
					switch (Knockout_challenges._Current_PremierMatch) {
					//Match 1
					case 0:
						if (total_sixes >= 3 && over <= 10) {
							Win ();
							PlayerPrefs.SetInt ("knock_1", 1);
							PlayerPrefs.Save ();
							total_sixes = 0;
						}
						if (wickets == 10 || over >= 10) {
							StartCoroutine (DelayLose ());
						}
						break;
					//Match 2
					case 1:
						if (wickets < oppWicketConst && score > opponentScore && over <= 10) {
							Win ();
							PlayerPrefs.SetInt ("knock_2", 1);
							PlayerPrefs.Save ();

						}
						if (wickets == 10 || over >= 10) {
							StartCoroutine (DelayLose ());
						}
						break;
					//Match3
					case 2:
						if (wickets < oppWicketConst && score > opponentScore && over <= 10) {
							Win ();
							PlayerPrefs.SetInt ("knock_3", 1);
							PlayerPrefs.Save ();
						}
						if (wickets == 10 || over >= 10) {
							StartCoroutine (DelayLose ());
						}
						break;
					//Match 4
					case 3:
						float runsPerOver = (float)tempscore / over;
						if (over > 4 && runsPerOver > 9) {
							Win ();
							PlayerPrefs.SetInt ("knock_4", 1);
							PlayerPrefs.Save ();
						}
						if ((runsPerOver < 9f && over > 5) || (wickets >= 10)) {
							StartCoroutine (DelayLose ());
						}
						break;
					//Match 5
					case 4:
						if (wickets < oppWicketConst && score > opponentScore && over <= 10) {
							Win ();
							PlayerPrefs.SetInt ("knock_5", 1);
							PlayerPrefs.Save ();

						}
						if (wickets == 10 || over >= 10) {
							StartCoroutine (DelayLose ());
						}
						break;
					//Match 6
					case 5:
						if (wickets < oppWicketConst && score > opponentScore && over <= 10) {
							Win ();
							PlayerPrefs.SetInt ("knock_6", 1);
							PlayerPrefs.Save ();
						}
						if (wickets == 10 || over >= 10) {
							StartCoroutine (DelayLose ());
						}
						break;
					//Match 7
					case 6:
						if (wickets < oppWicketConst && over <= 10 && total_sixes + total_fours > 7) {
							Win ();
							PlayerPrefs.SetInt ("knock_7", 1);
							PlayerPrefs.Save ();
							total_sixes = 0;
							total_fours = 0;
						}
						if (wickets == 10 || over >= 10) {
							StartCoroutine (DelayLose ());
						}
						break;
					}
				}
				isNoBall = false;
				isFreeHit = true;
				if (over < 0) {
					float currentRunRate = (float)score / BowlerScript.currentBall;
					if (currentRunRate == Mathf.Infinity) {
						currentRunRate = 0;
					}
					batsmanScoreText.text = "Current R.R : " + currentRunRate.ToString ("F2");
				} else {
					float currentRunRate = (float)score / ((over * 6) + BowlerScript.currentBall) * 6f;
					if (currentRunRate == Mathf.Infinity) {
						currentRunRate = 0;
					}
					batsmanScoreText.text = "Current R.R : " + currentRunRate.ToString ("F2");
				}
			} else if (isWideBall && !isNoBall) {
				BallStumpCollision.isWideGiven = false;
				isWideBall = false;
				if (over < 0) {
					float currentRunRate = (float)score / BowlerScript.currentBall;
					if (currentRunRate == Mathf.Infinity) {
						currentRunRate = 0;
					}
					batsmanScoreText.text = "Current R.R : " + currentRunRate.ToString ("F2");
				} else {
					float currentRunRate = (float)score / ((over * 6) + BowlerScript.currentBall) * 6f;
					if (currentRunRate == Mathf.Infinity) {
						currentRunRate = 0;
					}
					batsmanScoreText.text = "Current R.R : " + currentRunRate.ToString ("F2");
				}
			}
			// Required rate is the runs still needed over 60 balls, times 6, which equals needed /
			// 10. A target of 150 with 90 scored gives 6. It is clamped to 0 once the target is
			// passed.
			reqScore = opponentScore - score;
			float requiredRunRate = (((float)reqScore) / 60) * 6;
			if (requiredRunRate < 0) {
				requiredRunRate = 0;
			}
			reqdRate.text = requiredRunRate.ToString ();
		
		} else if (GameConstants.isNetPractice) {
			isFreeHit = false;
			if (!isWideBall && !isNoBall) {
				overBall++;
				if (overBall == 6) {
					over++;
					overBall = 0;
					SpriteAnimation._inst.Change_the_boards ();
				}
				// The session ends on the legal ball that leaves over equal to the stored
				// Overs_of_super_overs.
				int total_overs = PlayerPrefs.GetInt ("Overs_of_super_overs");
				if (total_overs.Equals(over)) {
					// Reward tiers by points: under 25 gives 0, then 1, 2, 4 and 8 at 25, 50, 100
					// and 200, and 12 from 300 on. For example, 130 points gives 4.
					if (Points_in_game < 25) {
						calculated_powerShots = 0;
					} else if (Points_in_game >= 25 && Points_in_game < 50) {
						calculated_powerShots = 1;
					} else if (Points_in_game >= 50 && Points_in_game < 100) {
						calculated_powerShots = 2;
					} else if (Points_in_game >= 100 && Points_in_game < 200) {
						calculated_powerShots = 4;
					} else if (Points_in_game >= 200 && Points_in_game < 300) {
						calculated_powerShots = 8;
					} else if (Points_in_game >= 300) {
						calculated_powerShots = 12;
					}

					// Only tiers 8 and 12 are above 5, so only they can unlock the power-shot
					// achievement, and only once.
					if(calculated_powerShots>5 && !AchievementsScript.isPowerShotMan){
						AchievementsScript.isPowerShotMan = true;
						EndScreenScript._inst.LogAchivements ();
					}
					// Stock before the reward, kept for the analytics. Used is the stock at Start
					// minus this, and earned is the rise from the reward. Starting with 10,
					// holding 7 and earning 4 logs 3 used and 4 earned.
					int powerShotsBeforeReward = StoreHelper.totalPowerShots;
					// Adds the tier's count to the stock. Tier 0 adds nothing but still refreshes
					// the display.
					switch (calculated_powerShots)
					{
						case 0:
							StoreHelper.totalPowerShots = StoreHelper.totalPowerShots;
							PowerShotScript.CallUpdate (StoreHelper.totalPowerShots);
						break;
						case 1:
							StoreHelper.totalPowerShots += 1;
							PowerShotScript.CallUpdate (StoreHelper.totalPowerShots);
						break;	
						case 2:
							StoreHelper.totalPowerShots += 2;
							PowerShotScript.CallUpdate (StoreHelper.totalPowerShots);
						break;	
						case 4:
							StoreHelper.totalPowerShots += 4;
							PowerShotScript.CallUpdate (StoreHelper.totalPowerShots);
						break;	
						case 8:
							StoreHelper.totalPowerShots += 8;
							PowerShotScript.CallUpdate (StoreHelper.totalPowerShots);
						break;	
						case 12:
							StoreHelper.totalPowerShots += 12;
							PowerShotScript.CallUpdate (StoreHelper.totalPowerShots);
							break;	
					}

					// Session-end analytics are logged only for 3, 5 and 10-over sessions.
					if (total_overs == 3) {
						FlurryHelper.LogEvent ("SS - 3 Overs - Match End",
							new string[]{ 
								"PowerShots Used",(powerShotwhenGameStarts-powerShotsBeforeReward).ToString (),
								"Power Shots earned", (StoreHelper.totalPowerShots - powerShotsBeforeReward).ToString () });
					} else if (total_overs == 5) {
						FlurryHelper.LogEvent ("SS - 5 Overs - Match End",
							new string[]{ 
								"PowerShots Used", (powerShotwhenGameStarts-powerShotsBeforeReward).ToString (),
								"Power Shots earned", (StoreHelper.totalPowerShots - powerShotsBeforeReward).ToString () });
					} else if (total_overs == 10) {
						FlurryHelper.LogEvent ("SS - 10 Overs - Match End",
							new string[]{ 
								"PowerShots Used",(powerShotwhenGameStarts-powerShotsBeforeReward).ToString (),
								"Power Shots earned", (StoreHelper.totalPowerShots - powerShotsBeforeReward).ToString () });
					}

					// A new best is stored as Highest_points and as SuperOver3, SuperOver5 or
					// SuperOver10 for the session length, then reported to the matching
					// leaderboard. When no best is stored yet, any result is saved this way and
					// points_pos_neg is left as it was.
					if (PlayerPrefs.HasKey ("Highest_points")) {
						int highestpoints = PlayerPrefs.GetInt ("Highest_points");
						if (Points_in_game > highestpoints) {
							points_pos_neg = true;
							PlayerPrefs.SetInt ("Highest_points", Points_in_game);
							PlayerPrefs.Save ();
							if (total_overs == 3) {
								PlayerPrefs.SetInt ("SuperOver3", Points_in_game);
								PlayerPrefs.Save ();
								Social.ReportScore (Points_in_game, "YOUR_3_OVERS_LEADERBOARD_ID", (bool success) => {
									// handle success or failure
								});
							}
							if (total_overs == 5) {
								PlayerPrefs.SetInt ("SuperOver5", Points_in_game);
								PlayerPrefs.Save ();
								Social.ReportScore (Points_in_game, "YOUR_5_OVERS_LEADERBOARD_ID", (bool success) => {
									// handle success or failure
								});
							}
							if (total_overs == 10) {
								PlayerPrefs.SetInt ("SuperOver10", Points_in_game);
								PlayerPrefs.Save ();

								Social.ReportScore (Points_in_game, "YOUR_10_OVERS_LEADERBOARD_ID", (bool success) => {
									// handle success or failure
								});
							}
						}
					} else {
						PlayerPrefs.SetInt ("Highest_points", Points_in_game);
						PlayerPrefs.Save ();
						if (total_overs == 3) {
							PlayerPrefs.SetInt ("SuperOver3", Points_in_game);
							PlayerPrefs.Save ();
							Social.ReportScore (Points_in_game, "YOUR_3_OVERS_LEADERBOARD_ID", (bool success) => {
								// handle success or failure
							});
						}
						if (total_overs == 5) {
							PlayerPrefs.SetInt ("SuperOver5", Points_in_game);
							PlayerPrefs.Save ();
							Social.ReportScore (Points_in_game, "YOUR_5_OVERS_LEADERBOARD_ID", (bool success) => {
								// handle success or failure
							});
						}
						if (total_overs == 10) {
							PlayerPrefs.SetInt ("SuperOver10", Points_in_game);
							PlayerPrefs.Save ();
							Social.ReportScore (Points_in_game, "YOUR_10_OVERS_LEADERBOARD_ID", (bool success) => {
								// handle success or failure
							});
						}

					}
					// The session ends through DelayLose and then Lose, which is how net practice
					// exits.
					StartCoroutine (DelayLose ());
				
				}
			} else if (isNoBall && !isWideBall) {
				currentRunText.text = "1";
				score++;
				playerRunsNetPracticeText.text = score.ToString ();
				isNoBall = false;
				isFreeHit = true;
			} else if (isWideBall && !isNoBall) {
				BallStumpCollision.isWideGiven = false;
				isWideBall = false;
			}
			netOverText.text = over.ToString () + "." + overBall.ToString ();
		} else if (GameConstants.isGalrotroContest)
		{
			// The contest counts no balls or overs. Only the no-ball run is added and the wide
			// flag cleared, and no free hit is granted.
			if (isNoBall && !isWideBall) {
				currentRunText.text = "1";
				score++;
				vellevikContestPlayerRunsText.text = score.ToString ();
				isNoBall = false;
			} else if (isWideBall && !isNoBall) {
				BallStumpCollision.isWideGiven = false;
				isWideBall = false;
			}
		}
		// The pause text is refreshed after every delivery in every mode.
		updatePauseScreenScore();
	}


	/// <summary>
	/// Adds a wide's single run in every mode and writes the new score to every score label at
	/// once. It then tests a normal or knockout result and plays the umpire's wide sequence. The
	/// zero wait defers the body to a later frame.
	/// </summary>
	public IEnumerator wideRunUpdate(){
		yield return new WaitForSeconds (0.0f);
		currentRunText.text = "1";
		score++;
		// tempscore follows score because this run does not pass through SetScore.
		tempscore = score;
		scoreText.text = score.ToString();
	playerRunsNetPracticeText.text = score.ToString();
		playerScoreboardScoreText.text = score.ToString();
		vellevikContestPlayerRunsText.text = score.ToString();


		// A wide can decide a normal match by the chase test, or a knockout match by its rule.
		if (!GameConstants.isNetPractice  && !GameConstants.isGalrotroContest) {
			// As with no-balls, a normal chase here needs score strictly above the target.
			if (!(PlayerPrefs.GetString ("Tournament in Progress") == "Tournament4") && !GameConstants.isChallengeMode) {
				if (wickets < oppWicketConst && score > opponentScore) {
					Win ();

				}
			} else if (PlayerPrefs.GetString ("Tournament in Progress") == "Tournament4" && !GameConstants.isChallengeMode && !GameConstants.isNetPractice) {

					switch (Knockout_challenges._Current_PremierMatch) {
					//Match 1
					case 0:
						if (total_sixes >= 3 && over <= 10) {
							Win ();
							PlayerPrefs.SetInt ("knock_1", 1);
							PlayerPrefs.Save ();
							total_sixes = 0;
						}
						if (wickets == 10 || over >= 10) {
							StartCoroutine (DelayLose ());
						}
						break;
					//Match 2
					case 1:
						if (wickets < oppWicketConst && score > opponentScore && over <= 10) {
							Win ();
							PlayerPrefs.SetInt ("knock_2", 1);
							PlayerPrefs.Save ();

						}
						if (wickets == 10 || over >= 10) {
							StartCoroutine (DelayLose ());
						}
						break;
					//Match3
					case 2:
						if (wickets < oppWicketConst && score > opponentScore && over <= 10) {
							Win ();
							PlayerPrefs.SetInt ("knock_3", 1);
							PlayerPrefs.Save ();
						}
						if (wickets == 10 || over >= 10) {
							StartCoroutine (DelayLose ());
						}
						break;
					//Match 4
					case 3:
						float runsPerOver = (float)tempscore / over;
						if (over > 4 && runsPerOver > 9) {
							Win ();
							PlayerPrefs.SetInt ("knock_4", 1);
							PlayerPrefs.Save ();
						}
						if ((runsPerOver < 9f && over > 5) || (wickets >= 10)) {
							StartCoroutine (DelayLose ());
						}
						break;
					//Match 5
					case 4:
						if (wickets < oppWicketConst && score > opponentScore && over <= 10) {
							Win ();
							PlayerPrefs.SetInt ("knock_5", 1);
							PlayerPrefs.Save ();

						}
						if (wickets == 10 || over >= 10) {
							StartCoroutine (DelayLose ());
						}
						break;
					//Match 6
					case 5:
						if (wickets < oppWicketConst && score > opponentScore && over <= 10) {
							Win ();
							PlayerPrefs.SetInt ("knock_6", 1);
							PlayerPrefs.Save ();
						}
						if (wickets == 10 || over >= 10) {
							StartCoroutine (DelayLose ());
						}
						break;
					//Match 7
					case 6:
						if (wickets < oppWicketConst && over <= 10 && total_sixes + total_fours > 7) {
							Win ();
							PlayerPrefs.SetInt ("knock_7", 1);
							PlayerPrefs.Save ();
							total_sixes = 0;
							total_fours = 0;
						}
						if (wickets == 10 || over >= 10) {
							StartCoroutine (DelayLose ());
						}
						break;
				}
			}
		}
		// UmpireWide drives the umpire animation and the Wide popup.
		StartCoroutine(UmpireWide());
	}

	/// <summary>
	/// Handles a dismissal. The normal path charges 30 coins, raises both wicket counts, closes the
	/// dismissed batsman's card and brings in the next one. The super over takes 10 points and ends
	/// the session at 10 wickets. The contest ends on its first wicket.
	/// </summary>
	public void Out(){
		StartCoroutine (PlayOutPopUp ());
		Debug.Log ("our score : " + tempscore);
		Debug.Log ("Opponent score :" + opponentScore);
		print ("our wickets : " + wickets);
		print ("Opponent wickets : " + oppWicketConst);
		if (!GameConstants.isNetPractice && !GameConstants.isGalrotroContest) {
			StoreHelper.totalUserCoins -= 30;
			wickets++;
			wicketText.text = wickets.ToString ();
			totalWickets++;
			// After both writes, the label shows totalWickets.
			wicketText.text = totalWickets.ToString ();
			currentRunText.text = "OUT";
			playerTeamScoreboardText1.text = PlayerPrefs.GetString ("PlayerTeam");
			playerTeamScoreboardText2.text = PlayerPrefs.GetString ("PlayerTeam");
			playerScoreboardScoreText.text = score.ToString ();
			playerOversScoreboardText.text = over.ToString ();
			playerWicketsText.text = wickets.ToString ();
			if (isPlayer1Batting) {
				// The next batsman is roster index totalWickets + 1, so after the third wicket it
				// is index 4. The newcomer takes the dismissed batsman's slot, and with it the
				// strike.
				player1NameText = PlayerPrefsX.GetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_" + "PlayersTemp") [totalWickets + 1];
				player1NameText = player1NameText.Trim().Split(' ').LastOrDefault().Trim();
				scoreRunsText [currentBatsman1].text = player1Runs.ToString ();
				scoreStatusText [currentBatsman1].text = "OUT";
				// The wicket ball is added to the dismissed batsman's balls on the card before the
				// slot is zeroed.
				player1Balls++;
				scoreBallsText [currentBatsman1].text = player1Balls.ToString ();
				scoreFoursText [currentBatsman1].text = player1Fours.ToString ();
				scoreSixesText [currentBatsman1].text = player1Sixes.ToString ();
				player1Balls = 0;
				player1Runs = 0;
				player1Fours = 0;
				player1Sixes = 0;
				player1ScoreText = player1Runs;
				currentBatsman1 = totalWickets + 1;
				updateBatsmanScore ();
				updatePauseScreenScore ();
				// Once all 10 wickets are down, no card is opened for a new batsman.
				if (totalWickets < oppWicketConst) {
					scoreStatusText [currentBatsman1].text = "NOT OUT";
					scoreRunsText [currentBatsman1].text = "0";
					scoreBallsText [currentBatsman1].text = "0";
				}
			} else {
				player2NameText = PlayerPrefsX.GetStringArray (PlayerPrefs.GetString ("PlayerTeam") + "_" + "PlayersTemp") [totalWickets + 1];

				player2NameText = player2NameText.Trim().Split(' ').LastOrDefault().Trim();

				scoreRunsText [currentBatsman2].text = player2Runs.ToString ();
				scoreStatusText [currentBatsman2].text = "OUT";
				player2Balls++;
				scoreBallsText [currentBatsman2].text = player2Balls.ToString ();
				scoreFoursText [currentBatsman2].text = player2Fours.ToString ();
				scoreSixesText [currentBatsman2].text = player2Sixes.ToString ();
				player2Balls = 0;
				player2Runs = 0;
				player2Fours = 0;
				player2Sixes = 0;
				player2ScoreText = player2Runs;
				// Slot two mirrors slot one: the newcomer takes the roster index after the wickets
				// fallen.
				currentBatsman2 = totalWickets + 1;
				updateBatsmanScore ();
				updatePauseScreenScore ();
				if (totalWickets < oppWicketConst) {
					scoreStatusText [currentBatsman2].text = "NOT OUT";
					scoreRunsText [currentBatsman2].text = "0";
					scoreBallsText [currentBatsman2].text = "0";
				}
			}
			// The innings is lost when the side is all out short of the target, or once 10 overs
			// are done. Challenge mode records this as all out.
			if ((wickets == 10 && score < opponentScore) || over >= 10) {
				if (GameConstants.isChallengeMode) {
					CareerScript.LoseAllOut++;
					lose_over_exhausted = false;
					Lose_all_out = true;
				}
				print ("it should very much lose");
				StartCoroutine (DelayLose ());
			}
		} else if (GameConstants.isNetPractice) {

			// Each super-over wicket costs 10 points.
			wickets++;
			SO_Wickets.text = wickets.ToString ();
			Points_in_game -= 10;
			SO_Points.text = Points_in_game.ToString ();

		
			// Ten super-over wickets end the session. The reward tiers and best-points steps are
			// the same as when updateOvers reaches the overs limit, but no session-end analytics
			// event is logged here.
			if (wickets.Equals (10)) {
				if (Points_in_game < 25) {
					calculated_powerShots = 0;
				} else if (Points_in_game >= 25 && Points_in_game < 50) {
					calculated_powerShots = 1;
				} else if (Points_in_game >= 50 && Points_in_game < 100) {
					calculated_powerShots = 2;
				} else if (Points_in_game >= 100 && Points_in_game < 200) {
					calculated_powerShots = 4;
				} else if (Points_in_game >= 200 && Points_in_game < 300) {
					calculated_powerShots = 8;
				} else if (Points_in_game >= 300) {
					calculated_powerShots = 12;
				}
				
				int total_overs = PlayerPrefs.GetInt ("Overs_of_super_overs");
				if(calculated_powerShots>5 && !AchievementsScript.isPowerShotMan){
					AchievementsScript.isPowerShotMan = true;
					EndScreenScript._inst.LogAchivements ();
				}
				switch (calculated_powerShots)
				{
				case 0:
					StoreHelper.totalPowerShots = StoreHelper.totalPowerShots;
					PowerShotScript.CallUpdate (StoreHelper.totalPowerShots);
					break;
				case 1:
					StoreHelper.totalPowerShots += 1;
					PowerShotScript.CallUpdate (StoreHelper.totalPowerShots);
					break;	
				case 2:
					StoreHelper.totalPowerShots += 2;
					PowerShotScript.CallUpdate (StoreHelper.totalPowerShots);
					break;	
				case 4:
					StoreHelper.totalPowerShots += 4;
					PowerShotScript.CallUpdate (StoreHelper.totalPowerShots);
					break;	
				case 8:
					StoreHelper.totalPowerShots += 8;
					PowerShotScript.CallUpdate (StoreHelper.totalPowerShots);
					break;	
				case 12:
					StoreHelper.totalPowerShots += 12;
					PowerShotScript.CallUpdate (StoreHelper.totalPowerShots);
					break;	
				}

				if (PlayerPrefs.HasKey ("Highest_points")) {
					int highestpoints = PlayerPrefs.GetInt ("Highest_points");
					if (Points_in_game > highestpoints) {
						points_pos_neg = true;
						PlayerPrefs.SetInt ("Highest_points", Points_in_game);
						PlayerPrefs.Save ();
						if (total_overs == 3) {
							PlayerPrefs.SetInt ("SuperOver3", Points_in_game);
							PlayerPrefs.Save ();
							Social.ReportScore (Points_in_game, "YOUR_3_OVERS_LEADERBOARD_ID", (bool success) => {
								// handle success or failure
							});
						}
						if (total_overs == 5) {
							PlayerPrefs.SetInt ("SuperOver5", Points_in_game);
							PlayerPrefs.Save ();
							Social.ReportScore (Points_in_game, "YOUR_5_OVERS_LEADERBOARD_ID", (bool success) => {
								// handle success or failure
							});
						}
						if (total_overs == 10) {
							PlayerPrefs.SetInt ("SuperOver10", Points_in_game);
							PlayerPrefs.Save ();
							Social.ReportScore (Points_in_game, "YOUR_10_OVERS_LEADERBOARD_ID", (bool success) => {
								// handle success or failure
							});
						}
					}
				} else {
					PlayerPrefs.SetInt ("Highest_points", Points_in_game);
					PlayerPrefs.Save ();
					if (total_overs == 3) {
						PlayerPrefs.SetInt ("SuperOver3", Points_in_game);
						PlayerPrefs.Save ();
						Social.ReportScore (Points_in_game, "YOUR_3_OVERS_LEADERBOARD_ID", (bool success) => {
							// handle success or failure
						});
					}
					if (total_overs == 5) {
						PlayerPrefs.SetInt ("SuperOver5", Points_in_game);
						PlayerPrefs.Save ();
						Social.ReportScore (Points_in_game, "YOUR_5_OVERS_LEADERBOARD_ID", (bool success) => {
							// handle success or failure
						});
					}
					if (total_overs == 10) {
						PlayerPrefs.SetInt ("SuperOver10", Points_in_game);
						PlayerPrefs.Save ();
						Social.ReportScore (Points_in_game, "YOUR_10_OVERS_LEADERBOARD_ID", (bool success) => {
							// handle success or failure
						});
					}
				}
				StartCoroutine (DelayLose ());
			} else {
				// Below 10 wickets, a new batsman with a random hand comes in.
				StartCoroutine (New_setLeftRight_SuperOver ());
			}
		} else if (GameConstants.isGalrotroContest)
		{
			// The contest ends at its first wicket. The score becomes the best score when it beats
			// galrotroBestScore.
			vodafoneScoreText = score;
			if (vodafoneScoreText > GameConstants.galrotroBestScore) {
				GameConstants.galrotroBestScore = vodafoneScoreText;
			}
			StartCoroutine (DelayLose ());
		
		}
	}

	/// <summary>
	/// Ends the innings as a loss after 1 s of scaled time, then freezes time. Challenge matches go
	/// to New_Challenge_manager.Challenge_lose and store the level and challenge for a retry. Every
	/// other mode goes to Lose.
	/// </summary>
	private IEnumerator DelayLose(){
		yield return new WaitForSeconds (1f);
		Time.timeScale = 0f;
		if (GameConstants.isChallengeMode) {
			StartCoroutine (challengemanagerscript.Challenge_lose ());
			Retry_lvl_numb = TransitionEffect.current_level_numb;
			Retry_chlng_numb = TransitionEffect.current_challenge_numb;
		} else {
			Lose ();
		}

	}

	/// <summary>
	/// Marks the delivery as a no-ball for updateOvers and shows the popup. The run is added later,
	/// when updateOvers handles the flag.
	/// </summary>
	public void NoBall(){
		isNoBall = true;
		StartCoroutine (PlayNoPopup());
	}

	/// <summary>
	/// Starts the win sequence. In Tournaments 1 to 3, it first raises the career high score to
	/// tempscore and reports it, either when tempscore beats the stored profileHighestScore
	/// preference or when none is stored.
	/// </summary>
	public void Win(){
		Debug.Log ("WINNNNN CALLED");
		if (PlayerPrefs.GetString ("Tournament in Progress") == "Tournament1" || 
			PlayerPrefs.GetString ("Tournament in Progress") == "Tournament2" || 
			PlayerPrefs.GetString ("Tournament in Progress") == "Tournament3") {
			Debug.Log ("END SCORE " + tempscore);
			if (PlayerPrefs.HasKey ("profileHighestScore")) {
				int highScore = PlayerPrefs.GetInt ("profileHighestScore");
				if (tempscore > highScore) {
					CareerScript.profileHighestScore = tempscore;
					Debug.Log ("CareerSCript High SCore " + CareerScript.profileHighestScore);
					Social.ReportScore (CareerScript.profileHighestScore, "YOUR_HIGH_SCORE_LEADERBOARD_ID", (bool success) => {
						// handle success or failure
					});
				}
			} else {
				CareerScript.profileHighestScore = tempscore;
				Debug.Log ("CareerSCript High SCore " + CareerScript.profileHighestScore);
				Social.ReportScore (CareerScript.profileHighestScore, "YOUR_HIGH_SCORE_LEADERBOARD_ID", (bool success) => {
					// handle success or failure
				});
			}
		}
		StartCoroutine (Winning ());
	}

	/// <summary>
	/// Handles a lost innings or a finished net-practice session. It applies the same high-score
	/// rule as Win, resets the win streak and logs loss analytics. Outside net practice it pays out
	/// and updates career and tournament state, then loads MenuScene.
	/// </summary>
	public void Lose(){
		if (PlayerPrefs.GetString ("Tournament in Progress") == "Tournament1" || 
			PlayerPrefs.GetString ("Tournament in Progress") == "Tournament2" || 
			PlayerPrefs.GetString ("Tournament in Progress") == "Tournament3") {
			if (PlayerPrefs.HasKey ("profileHighestScore")) {
				int highScore = PlayerPrefs.GetInt ("profileHighestScore");
				if (tempscore > highScore) {
					CareerScript.profileHighestScore = tempscore;
					Social.ReportScore (CareerScript.profileHighestScore, "YOUR_HIGH_SCORE_LEADERBOARD_ID", (bool success) => {
					});
				}
			} else {
				CareerScript.profileHighestScore = tempscore;
				Social.ReportScore (CareerScript.profileHighestScore, "YOUR_HIGH_SCORE_LEADERBOARD_ID", (bool success) => {
				});
			}
		}
		// Any loss resets the win streak to 0.
		CareerScript.WinStreak=0;

		// Analytics only. Tournament, round and matchesPlayed together choose the event name,
		// which is logged with power shots used: the stock at Start minus the stock now.
		switch (PlayerPrefs.GetString("Tournament in Progress"))
		{
		case "Tournament1":
				if (GameConstants.currentRound == 1)
				{
					if (GameConstants.matchesPlayed == 0)
					{
						string[] powerShotUsed = new string[]
												{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

						FlurryHelper.LogEvent("TS - Match 1 Lose",powerShotUsed);
					}
					if (GameConstants.matchesPlayed == 1)
					{
						string[] powerShotUsed = new string[]
												{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

						FlurryHelper.LogEvent("TS - Match 2 Lose",powerShotUsed);
					}
					if (GameConstants.matchesPlayed == 2)
					{
						string[] powerShotUsed = new string[]
												{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

						FlurryHelper.LogEvent("TS - Match 3 Lose",powerShotUsed);
					}
					if (GameConstants.matchesPlayed == 3)
					{
						string[] powerShotUsed = new string[]
													{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

						FlurryHelper.LogEvent("TS - Match 4 Lose",powerShotUsed);
					}
  				}else
				if (GameConstants.currentRound == 2)
				{
					string[] powerShotUsed = new string[]
											{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

					FlurryHelper.LogEvent ("TS - Final Lose",powerShotUsed);
				}
		break;

		case "Tournament2":
				if (GameConstants.currentRound == 1)
				{
					// Tournament2Script._Nextqualifier chooses between the qualifier 1 and
					// qualifier 2 event names.
					if(!Tournament2Script._Nextqualifier){
						if (GameConstants.matchesPlayed == 0)
						{
							string[] powerShotUsed = new string[]
													{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

							FlurryHelper.LogEvent("PC - Qualifier 1 - Match 1 Lose",powerShotUsed);
						}
						if (GameConstants.matchesPlayed == 1)
						{
							string[] powerShotUsed = new string[]
													{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

							FlurryHelper.LogEvent("PC - Qualifier 1 - Match 2 Lose",powerShotUsed);
						}
						if (GameConstants.matchesPlayed == 2)
						{
							string[] powerShotUsed = new string[]
													{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

							FlurryHelper.LogEvent("PC - Qualifier 1 - Match 3 Lose",powerShotUsed);
						}
						if (GameConstants.matchesPlayed == 3)
						{
							string[] powerShotUsed = new string[]
														{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

							FlurryHelper.LogEvent("PC - Qualifier 1 - Match 4 Lose",powerShotUsed);
						}
						if (GameConstants.matchesPlayed == 4)
						{
							string[] powerShotUsed = new string[]
														{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

							FlurryHelper.LogEvent("PC - Qualifier 1 - Match 5 Lose",powerShotUsed);
						}
						if (GameConstants.matchesPlayed == 5)
						{
							string[] powerShotUsed = new string[]
														{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

							FlurryHelper.LogEvent("PC - Qualifier 1 - Match 6 Lose",powerShotUsed);
						}
						if (GameConstants.matchesPlayed == 6)
						{
							string[] powerShotUsed = new string[]
														{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

							FlurryHelper.LogEvent("PC - Qualifier 1 - Match 7 Lose",powerShotUsed);
						}
					}else{
						if (GameConstants.matchesPlayed == 0)
						{
							string[] powerShotUsed = new string[]
													{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

							FlurryHelper.LogEvent("PC - Qualifier 2 - Match 1 Lose",powerShotUsed);
						}
						if (GameConstants.matchesPlayed == 1)
						{
							string[] powerShotUsed = new string[]
													{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

							FlurryHelper.LogEvent("PC - Qualifier 2 - Match 2 Lose",powerShotUsed);
						}
						if (GameConstants.matchesPlayed == 2)
						{
							string[] powerShotUsed = new string[]
													{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

							FlurryHelper.LogEvent("PC - Qualifier 2 - Match 3 Lose",powerShotUsed);
						}
						if (GameConstants.matchesPlayed == 3)
						{
							string[] powerShotUsed = new string[]
														{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

							FlurryHelper.LogEvent("PC - Qualifier 2 - Match 4 Lose",powerShotUsed);
						}
						if (GameConstants.matchesPlayed == 4)
						{
							string[] powerShotUsed = new string[]
														{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

							FlurryHelper.LogEvent("PC - Qualifier 2 - Match 5 Lose",powerShotUsed);
						}
						if (GameConstants.matchesPlayed == 5)
						{
							string[] powerShotUsed = new string[]
														{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

							FlurryHelper.LogEvent("PC - Qualifier 2 - Match 6 Lose",powerShotUsed);
						}
						if (GameConstants.matchesPlayed == 6)
						{
							string[] powerShotUsed = new string[]
														{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

							FlurryHelper.LogEvent("PC - Qualifier 2 - Match 7 Lose",powerShotUsed);
						}
					}
				break;

				}else
				if (GameConstants.currentRound == 2)
				{
					string[] powerShotUsed = new string[]
											{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

					FlurryHelper.LogEvent ("PC - Semi Final Lose", powerShotUsed);
					Power_cup_semi_lost = true;
				}else
				if (GameConstants.currentRound == 3)
				{
					string[] powerShotUsed = new string[]
											{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

					FlurryHelper.LogEvent ("PC - Final Lose", powerShotUsed);
				}
		break;

		case "Tournament3":
				if (GameConstants.currentRound == 1)
				{
					if (GameConstants.matchesPlayed == 0)
					{
						string[] powerShotUsed = new string[]
												{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

						FlurryHelper.LogEvent("CC - Round 1 - Match 1 Lose",powerShotUsed);
					}
					if (GameConstants.matchesPlayed == 1)
					{
						string[] powerShotUsed = new string[]
												{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

						FlurryHelper.LogEvent("CC - Round 1 - Match 2 Lose",powerShotUsed);
					}
					if (GameConstants.matchesPlayed == 2)
					{
						string[] powerShotUsed = new string[]
												{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

						FlurryHelper.LogEvent("CC - Round 1 - Match 3 Lose",powerShotUsed);
					}
					if (GameConstants.matchesPlayed == 3)
					{
						string[] powerShotUsed = new string[]
													{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

						FlurryHelper.LogEvent("CC - Round 1 - Match 4 Lose",powerShotUsed);
					}
					if (GameConstants.matchesPlayed == 4)
					{
						string[] powerShotUsed = new string[]
													{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

						FlurryHelper.LogEvent("CC - Round 1 - Match 5 Lose",powerShotUsed);
					}
					if (GameConstants.matchesPlayed == 5)
					{
						string[] powerShotUsed = new string[]
													{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

						FlurryHelper.LogEvent("CC - Round 1 - Match 6 Lose",powerShotUsed);
					}
					if (GameConstants.matchesPlayed == 6)
					{
						string[] powerShotUsed = new string[]
													{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

						FlurryHelper.LogEvent("CC - Round 1 - Match 7 Lose",powerShotUsed);
					}
				}

				else
				if (GameConstants.currentRound == 2)
				{
					if (GameConstants.matchesPlayed == 0)
					{
						string[] powerShotUsed = new string[]
												{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

						FlurryHelper.LogEvent("CC - Round 2 - Match 1 Lose",powerShotUsed);
					}
					if (GameConstants.matchesPlayed == 1)
					{
						string[] powerShotUsed = new string[]
												{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

						FlurryHelper.LogEvent("CC - Round 2 - Match 2 Lose",powerShotUsed);
					}
					if (GameConstants.matchesPlayed == 2)
					{
						string[] powerShotUsed = new string[]
												{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

						FlurryHelper.LogEvent("CC - Round 2 - Match 3 Lose",powerShotUsed);
					}
					if (GameConstants.matchesPlayed == 3)
					{
						string[] powerShotUsed = new string[]
													{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

						FlurryHelper.LogEvent("CC - Round 2 - Match 4 Lose",powerShotUsed);
					}
					if (GameConstants.matchesPlayed == 4)
					{
						string[] powerShotUsed = new string[]
													{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

						FlurryHelper.LogEvent("CC - Round 2 - Match 5 Lose",powerShotUsed);
					}
				}else
				if (GameConstants.currentRound == 3)
				{
					string[] powerShotUsed = new string[]
											{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

					FlurryHelper.LogEvent ("CC - Semi-Final Lose", powerShotUsed);
				}else
				if (GameConstants.currentRound == 4)
				{
					string[] powerShotUsed = new string[]
											{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

					FlurryHelper.LogEvent ("CC - Final Lose", powerShotUsed);
				}
				
		break;

		case "Tournament4":
				if (GameConstants.currentRound == 1)
				{
					if (GameConstants.matchesPlayed == 0)
					{
						string[] powerShotUsed = new string[]
												{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

						FlurryHelper.LogEvent("PK - Match 1 Lose",powerShotUsed);
					}
					if (GameConstants.matchesPlayed == 1)
					{
						string[] powerShotUsed = new string[]
												{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

						FlurryHelper.LogEvent("PK - Match 2 Lose",powerShotUsed);
					}
					if (GameConstants.matchesPlayed == 2)
					{
						string[] powerShotUsed = new string[]
												{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

						FlurryHelper.LogEvent("PK - Match 3 Lose",powerShotUsed);
					}
				}else
				if (GameConstants.currentRound == 2)
				{
					if (GameConstants.matchesPlayed == 0)
					{
						string[] powerShotUsed = new string[]
												{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

						FlurryHelper.LogEvent("PK - Match 4 Lose",powerShotUsed);
					}
					if (GameConstants.matchesPlayed == 1)
					{
						string[] powerShotUsed = new string[]
												{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

						FlurryHelper.LogEvent("PK - Match 5 Lose",powerShotUsed);
					}
				}else
				if (GameConstants.currentRound == 3)
				{
					string[] powerShotUsed = new string[]
											{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

					FlurryHelper.LogEvent ("PK - Match 6 Lose", powerShotUsed);
				}else
				if (GameConstants.currentRound == 4)
				{
					string[] powerShotUsed = new string[]
											{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

					FlurryHelper.LogEvent ("PK - Match 7 Lose",powerShotUsed);
				}
		break;
		default:
		break;
		}

		// Marks the lose screen as current, with the match screen as the previous screen.
		GameConstants.currentAndPreviousScreen(ScreensEnum.LoseScreen, ScreensEnum.MatchScreen);


		FlurryHelper.LogEvent ("End screen - Tournament Mode");
		FlurryHelper.LogEvent ("End Screen");
		// Outside net practice, a loss still pays 250 coins, counts a match played, clears the
		// bowler counters and raises loseCount. setLeftRight reads loseCount in the next match.
		if (!GameConstants.isNetPractice) {

			// A loss after qualifying for the semis marks a semi-final knockout, and a loss in the
			// final ends the tournament.
			if (GameConstants.isSemiQualified) {
				GameConstants.isKnockedFromSemis = true;
			}
			if (GameConstants.isFinal) {
				GameConstants.isTournamentOver = true;
			}

			CareerScript.profileMatchesPlayed++;

			// The target is kept in GameConstants.storedOpponentScore after the scene changes.
			GameConstants.storedOpponentScore = opponentScore;
			StoreHelper.totalUserCoins += 250;
			BowlerScript.currentBall = 0;
			BowlerScript.currentOver = 0;
			GameConstants.isWin = false;
			GameConstants.loseCount++;
			// A Tournament4 loss clears all seven knock_N flags, sets the premier knockout flag
			// and its message, and restarts at round 1 with no matches played.
			if (PlayerPrefs.GetString ("Tournament in Progress") == "Tournament1") {

			}else if (PlayerPrefs.GetString ("Tournament in Progress") == "Tournament2") {

			}else if (PlayerPrefs.GetString ("Tournament in Progress") == "Tournament3") {

			}else if (PlayerPrefs.GetString ("Tournament in Progress") == "Tournament4") {
				print ("LOST");
				PlayerPrefs.SetInt ("knock_1", 0);
				PlayerPrefs.SetInt ("knock_2", 0);
				PlayerPrefs.SetInt ("knock_3", 0);
				PlayerPrefs.SetInt ("knock_4", 0);
				PlayerPrefs.SetInt ("knock_5", 0);
				PlayerPrefs.SetInt ("knock_6", 0);
				PlayerPrefs.SetInt ("knock_7", 0);
				PlayerPrefs.Save ();
				premier_knockedOUT = true;
				premier_lose_text_show=true;
				GameConstants.matchesPlayed = 0;
				GameConstants.currentRound = 1;
			}
		} else {
			// Net practice only hands its score over in netPracticeScore.
			FlurryHelper.LogEvent ("End Screen - SS");
			netPracticeScore = score;
		}

		// Loading MenuScene ends the match. Application.LoadLevel is Unity's older scene-loading
		// API.
		Application.LoadLevel("MenuScene");

	}
	
	/// <summary>
	/// Writes the first 11 names of the team's PlayersTemp array onto the scorecard. Both that
	/// array and scorePlayerNameText need at least 11 entries.
	/// </summary>
	private void setPlayers(){
        rosterNames = PlayerPrefsX.GetStringArray(PlayerPrefs.GetString("PlayerTeam") + "_" + "PlayersTemp");
        for (int i = 0; i < 11;i++ )
        {
            scorePlayerNameText[i].text = rosterNames[i];
        }
	}
    /// <summary>
    /// Freezes time, marks the game paused and shows the pause screen for the mode. Challenge and
    /// net practice share one screen with a panel per mode, and challenge mode also turns on
    /// netPracticeUI. Normal matches use matchPauseScreen, and the contest adds its own panel.
    /// </summary>
    public void PauseGame()
    {
		GreedyCampaignLoader.RemoveAllFloat ();
		GreedyCampaignLoader.FetchFloat (GreedyCampaignLoader.FLOAT_DRINK_BREAK);
		
		FlurryHelper.LogEvent ("Pause");
		Time.timeScale = 0f;
		GameConstants.isGamePaused = true;
		if (GameConstants.isNetPractice || GameConstants.isChallengeMode) {
			if (GameConstants.isChallengeMode) {
				netPracticeUI.SetActive (true);
				pauseScreenCHUI.SetActive (true);
				pauseScreenNPUI.SetActive (false);

			} else {
				pauseScreenCHUI.SetActive (false);
				pauseScreenNPUI.SetActive (true);

			}
			pauseScreenNetPractice.SetActive (true);
		} else {
			
			matchPauseScreen.SetActive (true);
		}
		if (GameConstants.isGalrotroContest) {
			vodafonePauseUI.SetActive (true);

		}
    }

    /// <summary>
    /// Unpauses and refreshes the power-shot counters. The branch below decides whether time
    /// restarts.
    /// </summary>
    public void ResumeGame()
    {
		GreedyCampaignLoader.RemoveAllFloat ();
		GreedyCampaignLoader.FetchFloat (GreedyCampaignLoader.FLOAT_IN_GAME);
		// While the points screen is showing, the pause UI closes but time stays frozen. The
		// contest panel is not closed on this path.
		if (pointsScreen.transform.localScale.x > 8f && pointsScreen.activeInHierarchy) {
			print ("not active");
			GameConstants.isGamePaused = false;
			PowerShotScript.CallUpdate (StoreHelper.totalPowerShots);
			VellevikShotScript.CallUpdate(StoreHelper.totalVodaShots);
			if (GameConstants.isNetPractice || GameConstants.isChallengeMode) {
				pauseScreenNetPractice.SetActive (false);
			} else {
				matchPauseScreen.SetActive (false);
			}
			_isflurrytriggered = true;
		} 
		else
		{
			print ("its active");
			Time.timeScale = 1f;
			GameConstants.isGamePaused = false;
			PowerShotScript.CallUpdate (StoreHelper.totalPowerShots);
			VellevikShotScript.CallUpdate(StoreHelper.totalVodaShots);
			if (GameConstants.isNetPractice || GameConstants.isChallengeMode) {
				pauseScreenNetPractice.SetActive (false);

			} else {
				matchPauseScreen.SetActive (false);

			}
			if (GameConstants.isGalrotroContest) {
				vodafonePauseUI.SetActive (false);

			}
			_isflurrytriggered = true;
		}

	}

	/// <summary>
	/// Leaves the match for MenuScene and marks it as forfeited. In a final, it shows a toast and
	/// the match continues.
	/// </summary>
	public void ForfeitMatch(){
	
		FlurryHelper.LogEvent ("PS - Chapter Selection");
		GreedyCampaignLoader.RemoveAllFloat ();
		AdMaker.InterstitialEventOccured ();
		if (!GameConstants.isFinal) {
			GameConstants.isMatchForfeited = true;
			GameConstants.isNetPractice = false;
			GameConstants.isGamePaused = false;
			Application.LoadLevel ("MenuScene");
		} else {
			//Finals cannot be forfeited
			Prime31.EtceteraAndroid.showToast("Finals cannot be forfeited", false);
		}
	}

	public void scoreBoard(){
	}

	/// <summary>
	/// Finishes a win. It logs win analytics, updates the win streak, waits 1.5 s of scaled time,
	/// then pays out and updates career and tournament state before loading MenuScene.
	/// </summary>
	private IEnumerator Winning(){

		FlurryHelper.LogEvent ("End screen - Tournament Mode");
		FlurryHelper.LogEvent ("End Screen");
		switch (PlayerPrefs.GetString ("Tournament in Progress")) {

		case "Tournament1":
			if (GameConstants.currentRound == 1) {

				if (GameConstants.matchesPlayed == 0)
				{
					string[] powerShotUsed = new string[]
											{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

					FlurryHelper.LogEvent("TS - Match 1 Win",powerShotUsed);
				}
				if (GameConstants.matchesPlayed == 1)
				{
					string[] powerShotUsed = new string[]
											{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

					FlurryHelper.LogEvent("TS - Match 2 Win",powerShotUsed);
				}
				if (GameConstants.matchesPlayed == 2)
				{
					string[] powerShotUsed = new string[]
											{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

					FlurryHelper.LogEvent("TS - Match 3 Win",powerShotUsed);
				}
				if (GameConstants.matchesPlayed == 3)
				{
					string[] powerShotUsed = new string[]
												{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

					FlurryHelper.LogEvent("TS - Match 4 Win",powerShotUsed);
				}
				
			}else
			if (GameConstants.currentRound == 2) {

				string[] powerShotUsed = new string[]
										{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

				FlurryHelper.LogEvent ("TS - Final Win",powerShotUsed);
			}
			break;
		case "Tournament2":
			if (GameConstants.currentRound == 1) {
				if(!Tournament2Script._Nextqualifier){
					if (GameConstants.matchesPlayed == 0)
					{
						string[] powerShotUsed = new string[]
												{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

						FlurryHelper.LogEvent("PC - Qualifier 1 - Match 1 Win",powerShotUsed);
					}
					if (GameConstants.matchesPlayed == 1)
					{
						string[] powerShotUsed = new string[]
												{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

						FlurryHelper.LogEvent("PC - Qualifier 1 - Match 2 Win",powerShotUsed);
					}
					if (GameConstants.matchesPlayed == 2)
					{
						string[] powerShotUsed = new string[]
												{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

						FlurryHelper.LogEvent("PC - Qualifier 1 - Match 3 Win",powerShotUsed);
					}
					if (GameConstants.matchesPlayed == 3)
					{
						string[] powerShotUsed = new string[]
												{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

						FlurryHelper.LogEvent("PC - Qualifier 1 - Match 4 Win",powerShotUsed);
					}
					if (GameConstants.matchesPlayed == 4)
					{
						string[] powerShotUsed = new string[]
												{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

						FlurryHelper.LogEvent("PC - Qualifier 1 - Match 5 Win",powerShotUsed);
					}
					if (GameConstants.matchesPlayed == 5)
					{
						string[] powerShotUsed = new string[]
												{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

						FlurryHelper.LogEvent("PC - Qualifier 1 - Match 6 Win",powerShotUsed);
					}
					if (GameConstants.matchesPlayed == 6)
					{
						string[] powerShotUsed = new string[]
												{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

						FlurryHelper.LogEvent("PC - Qualifier 1 - Match 7 Win",powerShotUsed);
					}
				}else{
					if (GameConstants.matchesPlayed == 0)
					{
						string[] powerShotUsed = new string[]
												{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

						FlurryHelper.LogEvent("PC - Qualifier 2 - Match 1 Win",powerShotUsed);
					}
					if (GameConstants.matchesPlayed == 1)
					{
						string[] powerShotUsed = new string[]
												{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

						FlurryHelper.LogEvent("PC - Qualifier 2 - Match 2 Win",powerShotUsed);
					}
					if (GameConstants.matchesPlayed == 2)
					{
						string[] powerShotUsed = new string[]
												{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

						FlurryHelper.LogEvent("PC - Qualifier 2 - Match 3 Win",powerShotUsed);
					}
					if (GameConstants.matchesPlayed == 3)
					{
						string[] powerShotUsed = new string[]
												{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

						FlurryHelper.LogEvent("PC - Qualifier 2 - Match 4 Win",powerShotUsed);
					}
					if (GameConstants.matchesPlayed == 4)
					{
						string[] powerShotUsed = new string[]
												{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

						FlurryHelper.LogEvent("PC - Qualifier 2 - Match 5 Win",powerShotUsed);
					}
					if (GameConstants.matchesPlayed == 5)
					{
						string[] powerShotUsed = new string[]
												{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

						FlurryHelper.LogEvent("PC - Qualifier 2 - Match 6 Win",powerShotUsed);
					}
					if (GameConstants.matchesPlayed == 6)
					{
						string[] powerShotUsed = new string[]
												{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

						FlurryHelper.LogEvent("PC - Qualifier 2 - Match 7 Win",powerShotUsed);
					}
				}
			}else
			if (GameConstants.currentRound == 2) {

				string[] powerShotUsed = new string[]
										{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

				FlurryHelper.LogEvent ("PC - Semi Final Win",powerShotUsed);
			}else
			if (GameConstants.currentRound == 3) {

				string[] powerShotUsed = new string[]
										{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

				FlurryHelper.LogEvent ("PC - Final Win",powerShotUsed);
			}
			break;

		case "Tournament3":
			if (GameConstants.currentRound == 1) {
				if (GameConstants.matchesPlayed == 0)
				{
					string[] powerShotUsed = new string[]
											{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

					FlurryHelper.LogEvent("CC - Round 1 - Match 1 Win",powerShotUsed);
				}
				if (GameConstants.matchesPlayed == 1)
				{
					string[] powerShotUsed = new string[]
											{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

					FlurryHelper.LogEvent("CC - Round 1 - Match 2 Win",powerShotUsed);
				}
				if (GameConstants.matchesPlayed == 2)
				{
					string[] powerShotUsed = new string[]
											{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

					FlurryHelper.LogEvent("CC - Round 1 - Match 3 Win",powerShotUsed);
				}
				if (GameConstants.matchesPlayed == 3)
				{
					string[] powerShotUsed = new string[]
												{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

					FlurryHelper.LogEvent("CC - Round 1 - Match 4 Win",powerShotUsed);
				}
				if (GameConstants.matchesPlayed == 4)
				{
					string[] powerShotUsed = new string[]
												{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

					FlurryHelper.LogEvent("CC - Round 1 - Match 5 Win",powerShotUsed);
				}
				if (GameConstants.matchesPlayed == 5)
				{
					string[] powerShotUsed = new string[]
												{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

					FlurryHelper.LogEvent("CC - Round 1 - Match 6 Win",powerShotUsed);
				}
				if (GameConstants.matchesPlayed == 6)
				{
					string[] powerShotUsed = new string[]
												{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

					FlurryHelper.LogEvent("CC - Round 1 - Match 7 Win",powerShotUsed);
				}
			}else
			if (GameConstants.currentRound == 2) {
				if (GameConstants.matchesPlayed == 0)
				{
					string[] powerShotUsed = new string[]
											{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

					FlurryHelper.LogEvent("CC - Round 2 - Match 1 Win",powerShotUsed);
				}
				if (GameConstants.matchesPlayed == 1)
				{
					string[] powerShotUsed = new string[]
											{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

					FlurryHelper.LogEvent("CC - Round 2 - Match 2 Win",powerShotUsed);
				}
				if (GameConstants.matchesPlayed == 2)
				{
					string[] powerShotUsed = new string[]
											{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

					FlurryHelper.LogEvent("CC - Round 2 - Match 3 Win",powerShotUsed);
				}
				if (GameConstants.matchesPlayed == 3)
				{
					string[] powerShotUsed = new string[]
												{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

					FlurryHelper.LogEvent("CC - Round 2 - Match 4 Win",powerShotUsed);
				}
				if (GameConstants.matchesPlayed == 4)
				{
					string[] powerShotUsed = new string[]
												{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

					FlurryHelper.LogEvent("CC - Round 2 - Match 5 Win",powerShotUsed);
				}
			}else
			if (GameConstants.currentRound == 3) {

				string[] powerShotUsed = new string[]
										{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

				FlurryHelper.LogEvent ("CC - Semi-Final Win", powerShotUsed);
			}else
			if (GameConstants.currentRound == 4) {

				string[] powerShotUsed = new string[]
										{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

				FlurryHelper.LogEvent ("CC - Final Win", powerShotUsed);
			}
			break;

		case "Tournament4":
			if (GameConstants.currentRound == 1) {
				if (GameConstants.matchesPlayed == 0)
				{
					string[] powerShotUsed = new string[]
											{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

					FlurryHelper.LogEvent("PK - Match 1 Win",powerShotUsed);
				}
				if (GameConstants.matchesPlayed == 1)
				{
					string[] powerShotUsed = new string[]
											{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

					FlurryHelper.LogEvent("PK - Match 2 Win",powerShotUsed);
				}
				if (GameConstants.matchesPlayed == 2)
				{
					string[] powerShotUsed = new string[]
											{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

					FlurryHelper.LogEvent("PK - Match 3 Win",powerShotUsed);
				}
			}else
			if (GameConstants.currentRound == 2) {
				if (GameConstants.matchesPlayed == 0)
				{
					string[] powerShotUsed = new string[]
											{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

					FlurryHelper.LogEvent("PK - Match 4 Win",powerShotUsed);
				}
				if (GameConstants.matchesPlayed == 1)
				{
					string[] powerShotUsed = new string[]
												{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

					FlurryHelper.LogEvent("PK - Match 5 Win",powerShotUsed);
				}
			}else
			if (GameConstants.currentRound == 3) {
				string[] powerShotUsed = new string[]
										{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};
				//Flurry reports
				FlurryHelper.LogEvent ("PK - Match 6 Win",powerShotUsed);
			}else
			if (GameConstants.currentRound == 4) {

				string[] powerShotUsed = new string[]
										{ "PowerShots Used",(powerShotwhenGameStarts-StoreHelper.totalPowerShots).ToString ()};

				FlurryHelper.LogEvent ("PK - Match 7 Win",powerShotUsed);
			}
			break;
		}

		// With a stored WinStreak, both counters rise and the leaderboard is updated only when the
		// current streak has reached the best. With streak 3 and best 3, both become 4 and 4 is
		// reported. Without the key, both rise and nothing is reported.
		if (PlayerPrefs.HasKey ("WinStreak")) {
			if (CareerScript.WinStreak >= CareerScript.WinStreakForLeaderBoard) {
				CareerScript.WinStreak++;
				CareerScript.WinStreakForLeaderBoard++;
				Social.ReportScore (CareerScript.WinStreakForLeaderBoard, "YOUR_WINNING_STREAK_LEADERBOARD_ID", (bool success) => {
					// handle success or failure
				});
			} else {
				CareerScript.WinStreak++;
			}
		} else {
			CareerScript.WinStreak++;
			CareerScript.WinStreakForLeaderBoard++;
		}
		yield return new WaitForSeconds(1.5f);
		CareerScript.profileMatchesPlayed++;
		CareerScript.profileMatchesWon++;
		// loseCount returns to 0, so setLeftRight goes back to the stored skills.
		GameConstants.loseCount = 0;
		StoreHelper.totalUserCoins += 250;
		// Starting at 1000 coins, two sixes (+60), one wicket (-30) and the win (+250) end at
		// 1280, so coinsEarned is 280.
		coinsEarned = StoreHelper.totalUserCoins - previousCoins;
		if (!GameConstants.isNetPractice) {
			// Winning a final ends the tournament, and winning after semi qualification clears the
			// semi-final knockout flag.
			if (GameConstants.isFinal) {
				GameConstants.isTournamentOver = true;
			}
			if (GameConstants.isSemiQualified) {
				GameConstants.isKnockedFromSemis = false;
			}
		}
		
		// Marks the win screen as current, with the match screen as the previous screen.
		GameConstants.currentAndPreviousScreen(ScreensEnum.WinScreen, ScreensEnum.MatchScreen);
		GameConstants.isWin = true;
		BowlerScript.currentBall = 0;
		BowlerScript.currentOver = 0;
		Application.LoadLevel("MenuScene");
		
	}

	/// <summary>
	/// Round prize by tournament. Round 1 pays 750 in each tournament. Tournament1 pays 1750 for
	/// round 2. Tournament2 pays 1250 and 1750 for rounds 2 and 3. Tournaments 3 and 4 pay 1250,
	/// 1750 and 2750 for rounds 2 to 4. Any other round or tournament pays nothing.
	/// </summary>
	private void awardCoins(){
		

		if (PlayerPrefs.GetString ("Tournament in Progress") == "Tournament1") {
			if (GameConstants.currentRound == 1) {
				StoreHelper.totalUserCoins += 750;
			}
			if (GameConstants.currentRound == 2) {
				StoreHelper.totalUserCoins += 1750;
			}
		}
		if (PlayerPrefs.GetString ("Tournament in Progress") == "Tournament2") {
			if (GameConstants.currentRound == 1) {
				StoreHelper.totalUserCoins += 750;
			}
			if (GameConstants.currentRound == 2) {
				StoreHelper.totalUserCoins += 1250;
			}
			if (GameConstants.currentRound == 3) {
				StoreHelper.totalUserCoins += 1750;
			}
		}
		if (PlayerPrefs.GetString ("Tournament in Progress") == "Tournament3") {
			if (GameConstants.currentRound == 1) {
				StoreHelper.totalUserCoins += 750;
			}
			if (GameConstants.currentRound == 2) {
				StoreHelper.totalUserCoins += 1250;
			}
			if (GameConstants.currentRound == 3) {
				StoreHelper.totalUserCoins += 1750;
			}
			if (GameConstants.currentRound == 4) {
				StoreHelper.totalUserCoins += 2750;
			}

		}
		if (PlayerPrefs.GetString ("Tournament in Progress") == "Tournament4") {
			if (GameConstants.currentRound == 1) {
				StoreHelper.totalUserCoins += 750;
			}
			if (GameConstants.currentRound == 2) {
				StoreHelper.totalUserCoins += 1250;
			}
			if (GameConstants.currentRound == 3) {
				StoreHelper.totalUserCoins += 1750;
			}
			if (GameConstants.currentRound == 4) {
				StoreHelper.totalUserCoins += 2750;
			}
		}
	}
	/// <summary>
	/// Sets UmpireAction to 5 and then back to 0 across two deferred steps. It then shows Wide with
	/// the same timing and umpire reset as PlayWidePopup.
	/// </summary>
	private IEnumerator UmpireWide()
	{
		yield return new WaitForSeconds (0.0f);
		skills.Umpire.SetInteger ("UmpireAction", 5);
		yield return new WaitForSeconds (0.0f);
		skills.Umpire.SetInteger ("UmpireAction", 0);

		RunsPopup.text = "Wide";
		RunsShadow.text = "Wide";
		RunsPopup.gameObject.SetActive (true);
		RunsPopup.GetComponent<Animation> ().Play ();
		yield return new WaitForSeconds (0.25f);
		if(skills.Umpire.GetInteger("UmpireAction") == 6)
		{
			skills.Umpire.SetInteger ("UmpireAction", 0);
		}
		yield return new WaitForSeconds (1f);
		RunsPopup.gameObject.SetActive (false);
	}
	/// <summary>
	/// Escape closes the store when its shop screen is active; otherwise it toggles between
	/// PauseGame and ResumeGame.
	/// </summary>
	void Update()
	{
		// Escape closes the store if it is open, otherwise toggles pause

		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Debug.Log("ESC pressed on MatchManager");
			if(StoreScript._inst.ShopScreen.gameObject.activeInHierarchy)
			{
				StoreScript._inst.CloseStore();
			}else{
				if (!GameConstants.isGamePaused)
				{
					PauseGame();
				} else
				{
					ResumeGame();
				}
			}
		}
	}

	/// <summary>
	/// Replays the match by reloading the game scene, after an interstitial and with the campaign
	/// floats removed.
	/// </summary>
	public void Replay(){
		FlurryHelper.LogEvent ("PS - Replay");
		AdMaker.InterstitialEventOccured ();
		GreedyCampaignLoader.RemoveAllFloat ();
		// The replayed match starts unpaused, as ForfeitMatch leaves it.
		GameConstants.isGamePaused = false;
		StartCoroutine (Replay_routine());
	}

	/// <summary>
	/// Loads InGameScene asynchronously. isBackLeft is false while the load runs and true once it
	/// completes.
	/// </summary>
	private IEnumerator Replay_routine(){
		AsyncOperation async = Application.LoadLevelAsync ("InGameScene");
		GameConstants.isBackLeft = false;
		yield return async;
		GameConstants.isBackLeft = true;
	}

	/// <summary>
	/// Counts the visit, then opens the more-games page when the network is reachable, or shows the
	/// no-network message otherwise.
	/// </summary>
	public void More(){
		FlurryHelper.LogEvent ("PS - More Games");
		CareerScript.MoreFromPauseScreen++;
		if (Application.internetReachability != NetworkReachability.NotReachable) {
			Application.OpenURL ("http://www.moregames.example/?utm_source=game&utm_medium=Power_Cricket_T20_android_tab&utm_campaign=android_more_games");
		} else {
			GameConstants.NoNetworkAvailable ();
		}

	}

	public void ShopScreen(){
		// Time is restarted, so the shop does not open frozen. It opens on top of the match, as
		// StoreVisibilityScript.DestroyShop expects when it closes.
		Time.timeScale = 1;
		Application.LoadLevelAdditive ("ShopScene");
	}
}
