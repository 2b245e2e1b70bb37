/*
 * Holds the game's shared state as static members of one MonoBehaviour. Plain static fields carry
 * per-session values between screens and reset on each launch. Static properties wrap Unity
 * PlayerPrefs keys so their values survive restarts. Helper methods turn team names, either stored
 * under "PlayerTeam" or held in currentOpponent, into opponent IDs and short codes. Others build
 * analytics label strings from the "Tournament in Progress" key, currentRound, matchesPlayed,
 * isFinal and currentScreen. setOpponentColor or setOpponentColor2 must run before
 * getAbbrevaitedOppTeams, because that method reads the currentOpponent they write.
 */
using UnityEngine;
using Prime31;
using System;

public class GameConstants : MonoBehaviour {
	
	//BANNER ADS
	public static string PhoneBannerID = "YOUR_PHONE_BANNER_ID";
	public static string TabBannerID = "YOUR_TAB_BANNER_ID";
	//INTERSTITIAL ADS
	public static string PhoneInterstitialID = "YOUR_PHONE_INTERSTITIAL_ID";
	public static string TabInterstitialID = "YOUR_TAB_INTERSTITIAL_ID";

	public static string INTERS_FREQUENCY_LINK = "http://s01.game-server.example/games/init?game_id=pct20_android";
	
	//mopub ID
	public static string MOPUB_ANDROID_PHONE_EXIT_ID = "YOUR_MOPUB_PHONE_EXIT_ID";
	
	public static string MOPUB_ANDROID_TAB_EXIT_ID = "YOUR_MOPUB_TAB_EXIT_ID";
	
	/// <summary>
	/// Per-shot and per-ball session values. They are not persisted, so they return to their type
	/// defaults (null, false, 0) whenever the app restarts.
	/// </summary>
	public static string shotTimings;
	public static bool isShotHit;
	
	public static int shotNumber;
	
	public static int playBallNumber;
	
	public static bool isAdCreated;
	
	/// <summary>
	/// currentScreen and previousScreen are normally written together by currentAndPreviousScreen.
	/// forShopFlurry reads currentScreen to choose its label.
	/// </summary>
	public static ScreensEnum currentScreen;
	public static ScreensEnum previousScreen;
	public static string currentTournament;

	/// <summary>
	/// This flag lives only in memory. soundStatus is the separate persisted sound setting, and
	/// this class does not sync the two.
	/// </summary>
	public static bool soundsEnabled = true;
	
	/// <summary>
	/// Persisted flag pattern used by many properties below. The getter passes false as the
	/// default, so a fresh install reads false. The setter calls PlayerPrefs.Save at once, so the
	/// value is on disk even if the process dies right after.
	/// </summary>
	public static bool askLocationPermission {
		get {
			return PlayerPrefsX.GetBool("askLocationPermission",false);
		} 
		set {
			PlayerPrefsX.SetBool("askLocationPermission", value);
			PlayerPrefs.Save ();
		}
	}
	
	public static bool askAccountsPermission {
		get {
			return PlayerPrefsX.GetBool("askAccountsPermission",false);
		} 
		set {
			PlayerPrefsX.SetBool("askAccountsPermission", value);
			PlayerPrefs.Save ();
		}
	}
	
	/// <summary>
	/// Session flags that start true on every launch, whatever askLocationPermission or
	/// askAccountsPermission hold in prefs.
	/// </summary>
	public static bool isShowingLocationPermission = true;
	
	public static bool isShowingAccountsPermission = true;
	
	/// <summary>
	/// Identity strings start empty rather than null, so string concatenation or comparison on them
	/// will not hit null before they are set.
	/// </summary>
	public static string MyPlayerID = string.Empty;
	
	public static string myName = string.Empty;
	public static string emailid = string.Empty;
	
	public static bool hasMoney = true;

	public static bool isBackLeft = true;
	
	public static bool signInTermsShown{
		get
		{
			return PlayerPrefsX.GetBool("signInTermsShown",false);
		}
		set
		{
			PlayerPrefsX.SetBool("signInTermsShown",value);
			PlayerPrefs.Save ();
		}
	}
	
	//Galrotro related
	
	public static bool isVellevikFlurryTriggered {
		get
		{
			return PlayerPrefsX.GetBool("isVellevikFlurryTriggered",false);
		}
		set
		{
			PlayerPrefsX.SetBool("isVellevikFlurryTriggered",value);
			PlayerPrefs.Save ();
		}
	}
	
	/// <summary>
	/// Unlike the saved flags above, this setter skips PlayerPrefs.Save, as do those of
	/// supershotsUsed, videoCount and vellevikMatchesCount. Unity keeps the value in memory and
	/// writes it on the next Save made anywhere, or when the application quits normally.
	/// </summary>
	public static int galrotroBestScore {
		get
		{
			return PlayerPrefs.GetInt("galrotroBestScore",0);
		}
		set
		{
			PlayerPrefs.SetInt("galrotroBestScore",value);
		}
	}
	
	public static int supershotsUsed {
		get
		{
			return PlayerPrefs.GetInt("supershotsUsed",0);
		}
		set
		{
			PlayerPrefs.SetInt("supershotsUsed",value);
		}
	}
	
	public static int videoCount {
		get
		{
			return PlayerPrefs.GetInt("videoCount",0);
		}
		set
		{
			PlayerPrefs.SetInt("videoCount",value);
		}
	}
	
	public static int vellevikMatchesCount {
		get
		{
			return PlayerPrefs.GetInt("vellevikMatchesCount",0);
		}
		set
		{
			PlayerPrefs.SetInt("vellevikMatchesCount",value);
		}
	}
	
	/// <summary>
	/// Defaults to an empty string when no link has been stored. The setter saves immediately.
	/// </summary>
	public static string myProfileImgLink {
		get {
			return PlayerPrefs.GetString("myProfileImgLink", string.Empty);
		}
		set {
			PlayerPrefs.SetString("myProfileImgLink", value);
			PlayerPrefs.Save ();
		}
	}
	
	/// <summary>
	/// This counter's setter also skips Save, so a crash before the next Save can lose the latest
	/// count.
	/// </summary>
	public static int gameplaysBeforePrizeSignin {
		get {
			return PlayerPrefs.GetInt("gameplaysBeforePrizeSignin",0);
		}
		set {
			PlayerPrefs.SetInt("gameplaysBeforePrizeSignin",value);
		}
	}

	/// <summary>
	/// Stored as a string with an empty default. The setter does not call Save.
	/// </summary>
	public static string PNSRegistrationID {
		get {
			return PlayerPrefs.GetString("PNSRegistrationID", string.Empty);
		}
		set {
			PlayerPrefs.SetString("PNSRegistrationID", value);
		}
	}
	
	public static bool isChallengesCompleted {
		get {
			return PlayerPrefsX.GetBool("isChallengesCompleted",false);
		}
		set {
			PlayerPrefsX.SetBool("isChallengesCompleted",value);
			PlayerPrefs.Save ();
		}
	}
	
	public static bool isSemiQualified {
		get {
			return PlayerPrefsX.GetBool("isSemiQualified",false);
		}
		set {
			PlayerPrefsX.SetBool("isSemiQualified",value);
			PlayerPrefs.Save ();
		}
	}
	
	public static bool isTournamentOver {
		get {
			return PlayerPrefsX.GetBool("isTournamentOver",false);
		}
		set {
			PlayerPrefsX.SetBool("isTournamentOver",value);
			PlayerPrefs.Save ();
		}
	}
	
	public static bool isKnockedOut {
		get {
			return PlayerPrefsX.GetBool("isKnockedOut",false);
		}
		set {
			PlayerPrefsX.SetBool("isKnockedOut",value);
			PlayerPrefs.Save ();
		}
	}

	public static bool isBattingCoachOn {
		get {
			return PlayerPrefsX.GetBool("isBattingCoachOn",false);
		}
		set {
			PlayerPrefsX.SetBool("isBattingCoachOn",value);
			PlayerPrefs.Save ();
		}
	}

	/// <summary>
	/// Same flag pattern as the others, except the setter does not call PlayerPrefs.Save.
	/// </summary>
	public static bool EmailDataSent {
		get {
			return PlayerPrefsX.GetBool("EmailDataSent",false);
		}
		set {
			PlayerPrefsX.SetBool("EmailDataSent",value);
			
		}
	}

	public static bool isBookieOn {
		get {
			return PlayerPrefsX.GetBool("isBookieOn",false);
		}
		set {
			PlayerPrefsX.SetBool("isBookieOn",value);
			PlayerPrefs.Save ();
		}
	}
	
	public static bool isBowlingCoachOn {
		get {
			return PlayerPrefsX.GetBool("isBowlingCoachOn",false);
		}
		set {
			PlayerPrefsX.SetBool("isBowlingCoachOn",value);
			PlayerPrefs.Save ();
		}
	}
	
	/// <summary>
	/// GetInt is called with no default, so a key that was never written reads as 0. The same holds
	/// for every GetInt call below that has no second argument.
	/// </summary>
	public static int BookieCount {
		get {
			return PlayerPrefs.GetInt("BookieCount");
		}
		set {
			PlayerPrefs.SetInt("BookieCount",value);
			PlayerPrefs.Save ();
		}
	}

	/// <summary>
	/// Stored as a float with a default of 60 until something writes the key. The other
	/// interstitial values are stored as ints.
	/// </summary>
	public static float InterstitFreq {
		get {
			return PlayerPrefs.GetFloat("InterstitFreq",60);
		}
		set {
			PlayerPrefs.SetFloat("InterstitFreq",value);
			PlayerPrefs.Save ();
		}
	}
	
	/// <summary>
	/// The tournament and super over frequencies default to 0. InterstitFreq_Tour, below, defaults
	/// to 1.
	/// </summary>
	public static int InterstitFreq_tournament {
		get {
			return PlayerPrefs.GetInt("InterstitFreq_tournament");
		}
		set {
			PlayerPrefs.SetInt("InterstitFreq_tournament",value);
			PlayerPrefs.Save ();
		}
	}
	
	public static int InterstitFreq_superover {
		get {
			return PlayerPrefs.GetInt("InterstitFreq_superover");
		}
		set {
			PlayerPrefs.SetInt("InterstitFreq_superover",value);
			PlayerPrefs.Save ();
		}
	}
	
	public static int InterstitFreq_Tour {
		get {
			return PlayerPrefs.GetInt("InterstitFreq_Tour",1);
		}
		set {
			PlayerPrefs.SetInt("InterstitFreq_Tour",value);
			PlayerPrefs.Save ();
		}
	}
	
	public static int matchCounter {
		get {
			return PlayerPrefs.GetInt("matchCounter");
		}
		set {
			PlayerPrefs.SetInt("matchCounter",value);
			PlayerPrefs.Save ();
		}
	}

	/// <summary>
	/// An int rather than a bool flag, with 0 meaning not yet recorded.
	/// </summary>
	public static int TutorialSeen {
		get {
			return PlayerPrefs.GetInt("TutorialSeen",0);
		}
		set {
			PlayerPrefs.SetInt("TutorialSeen",value);
			PlayerPrefs.Save ();
		}
	}


	
	/// <summary>
	/// The key contains a space ("Matches Played"). Renaming it here would make existing installs
	/// read 0. forFlurry adds 1 to this value to label the upcoming match.
	/// </summary>
	public static int matchesPlayed {
		get {
			return PlayerPrefs.GetInt("Matches Played");
		}
		set {
			PlayerPrefs.SetInt("Matches Played",value);
			PlayerPrefs.Save ();
		}
	}
	
	/// <summary>
	/// Defaults to 0. In forFlurry, round 0 gives "R 0" for Tournament1, but leaves the label
	/// "Other" for Tournaments 2 to 4.
	/// </summary>
	public static int currentRound {
		get {
			return PlayerPrefs.GetInt("currentRound");
		}
		set {
			PlayerPrefs.SetInt("currentRound",value);
			PlayerPrefs.Save ();
		}
	}
	
	public static int loseCount {
		get {
			return PlayerPrefs.GetInt("loseCount");
		}
		set {
			PlayerPrefs.SetInt("loseCount",value);
			PlayerPrefs.Save ();
		}
	}
	
	public static int storedOpponentScore {
		get {
			return PlayerPrefs.GetInt("storedOpponentScore");
		}
		set {
			PlayerPrefs.SetInt("storedOpponentScore",value);
			PlayerPrefs.Save ();
		}
	}
	
	/// <summary>
	/// Defaults to 1 until a value is stored. soundsEnabled above is a separate, unsaved field.
	/// </summary>
	public static int soundStatus {
		get {
			return PlayerPrefs.GetInt("soundStatus",1);
		}
		set {
			PlayerPrefs.SetInt("soundStatus",value);
			PlayerPrefs.Save ();
		}
	}
	
	public static int MyCountryID {
		get {
			return PlayerPrefs.GetInt("MyCountryID");
		}
		set {
			PlayerPrefs.SetInt("MyCountryID",value);
			PlayerPrefs.Save ();
		}
	}
	
	public static int MyTeamID {
		get {
			return PlayerPrefs.GetInt("MyTeamID");
		}
		set {
			PlayerPrefs.SetInt("MyTeamID",value);
			PlayerPrefs.Save ();
		}
	}
	
	//Store Items
	public static int Tour02Coins
	{
		// Store coin amounts default to 4000, 4000 (for Net_CoinMultiplier), 8000 and 12000 until
		// a value is written. After that, the stored value replaces the default.
		get
		{
			return PlayerPrefs.GetInt("Tour02Coins",4000);
		}
		set
		{
			PlayerPrefs.SetInt("Tour02Coins",value);
			PlayerPrefs.Save ();
		}
	}
	
	public static int Net_CoinMultiplier
	{
		get
		{
			return PlayerPrefs.GetInt("Net_CoinMultiplier",4000);
		}
		set
		{
			PlayerPrefs.SetInt("Net_CoinMultiplier",value);
			PlayerPrefs.Save ();
		}
	}
	
	public static int Tour03Coins
	{
		get
		{
			return PlayerPrefs.GetInt("Tour03Coins",8000);
		}
		set
		{
			PlayerPrefs.SetInt("Tour03Coins",value);
			PlayerPrefs.Save ();
		}
	}
	
	public static int Tour04Coins
	{
		get
		{
			return PlayerPrefs.GetInt("Tour04Coins",12000);
		}
		set
		{
			PlayerPrefs.SetInt("Tour04Coins",value);
			PlayerPrefs.Save ();
		}
	}
	
	/// <summary>
	/// Empty string until set. The setter saves immediately.
	/// </summary>
	public static string OLD_yoyo_URL
	{
		get
		{
			return PlayerPrefs.GetString("OLD_yoyo_URL",string.Empty);
		}
		set
		{
			PlayerPrefs.SetString("OLD_yoyo_URL",value);
			PlayerPrefs.Save ();
		}
	}
	
	/// <summary>
	/// Unlock and info status values default to 0 and are saved on every set.
	/// </summary>
	public static int VellevikContestUnlockStatus
	{
		get
		{
			return PlayerPrefs.GetInt("VellevikContestUnlockStatus",0);
		}
		set
		{
			PlayerPrefs.SetInt("VellevikContestUnlockStatus",value);
			PlayerPrefs.Save ();
		}
	}
	
	public static int VellevikContestInfoStatus
	{
		get
		{
			return PlayerPrefs.GetInt("VellevikContestInfoStatus",0);
		}
		set
		{
			PlayerPrefs.SetInt("VellevikContestInfoStatus",value);
			PlayerPrefs.Save ();
		}
	}
	
	public static string VellevikContestUnlockString
	{
		get
		{
			// The default text is returned only while the key is absent. After any set, including
			// one with an empty string, the stored value is returned instead.
			return PlayerPrefs.GetString("VellevikContestUnlockString", "Galrotro U Game-a-thon Contest Coming Soon!");
		}
		set
		{
			PlayerPrefs.SetString("VellevikContestUnlockString",value);
			PlayerPrefs.Save ();
		}
	}

	public static string VellevikContestInGameString
	{
		get
		{
			// The default contains \n escapes, so the text arrives already split into lines.
			return PlayerPrefs.GetString("VellevikContestInGameString", "Rule the Leaderboards & WIN Prizes!\n\nDaily Prize: Score as many runs as you can in a day. \nDaily high scorer stand a chance to win headphones.\n\nGrand Prize: Keep batting till the end of the contest. All-time high scorer of the contest wins an Apple iPad!");
		}
		set
		{
			PlayerPrefs.SetString("VellevikContestInGameString",value);
			PlayerPrefs.Save ();
		}
	}
	
	//Opponends Colour Codes
	
	public static string currentOpponent;
	/// <summary>
	/// Session state below is in memory only and resets to false, 0 or null on each launch.
	/// </summary>
	public static string bowlerType;
	
	public static bool isGamePaused;
	
	public static int intersCounter;
	
	public static bool isFeedbackOn;
	
	public static bool isProfileScreenOn;
	
	/// <summary>
	/// References to Unity WWW request objects, so other code can share one request across screens.
	/// This class never starts or reads them.
	/// </summary>
	public static WWW prizesSignPopupLink;
	public static WWW prizesSigninYoyo;
	public static WWW MyProfileImg;
	public static bool isWin;
	public static bool isFinal;
	public static bool isNextOpponentRan;
	public static bool isURLOpened;
	public static bool isBadgeClcked;
	public static bool isBillingSupported;
	public static bool isShopScreenOn;
	public static bool isKnockedFromSemis;
	
	
	public static bool isFirstTimeBatSelection;
	public static bool isFinalTourneyWon;

	public static int gameModeID;
	public static string CurrentBowler;

	public static bool isProfileClicked;
	public static bool isIntroStarted;
	
	public static bool isMatchForfeited;
	
	public static bool isNetPractice;
	public static bool isChallengeMode;
	public static bool isTeamSelected;
	
	public static bool istempTournament;
	
	public static bool prizesActive;
	public static bool autoSignIn = false;
	public static bool userClosed = false;
	public static bool isGalrotroContest = false;
	public static bool isVellevikSplashSeen = false;
	
	//Legend mode opponents
	public static int OppCountryID;
	
	/// <summary>
	/// Set by setOpponentColor2. OppCountryID, above it, is set by setOpponentColor.
	/// </summary>
	public static int OppTeamId;
	
	/// <summary>
	/// Records the opponent name, then maps one of 14 exact country strings to OppCountryID 0 to
	/// 13; for example, "Sri Lanka" gives 5. A name outside the list, or with different case or
	/// spacing, still updates currentOpponent but leaves OppCountryID at its previous value.
	/// </summary>
	public static void setOpponentColor(string opponent) {
		currentOpponent=opponent;
		switch (opponent) {
		case "India":
			OppCountryID = 0;
			break;
		case "Australia":
			OppCountryID = 1;
			break;
		case "New Zealand":
			OppCountryID = 2;
			break;
		case "South Africa":
			OppCountryID = 3;
			break;
		case "Pakistan":
			OppCountryID = 4;
			break;
		case "Sri Lanka":
			OppCountryID = 5;
			break;
		case "England":
			OppCountryID = 6;
			break;
		case "West Indies":
			OppCountryID = 7;
			break;
		case "Bangladesh":
			OppCountryID = 8;
			break;
		case "Zimbabwe":
			OppCountryID = 9;
			break;
		case "Ireland":
			OppCountryID = 10;
			break;
		case "U.A.E":
			OppCountryID = 11;
			break;
		case "Scotland":
			OppCountryID = 12;
			break;
		case "Afghanistan":
			OppCountryID = 13;
			break;
		}
	}
	
	//MultiPlayer
	
	public static void setOpponentColor2(string opponent) {
		// Same pattern for the eight franchise names, giving OppTeamId 0 to 7; for example,
		// "Punjab Lions" gives 6. OppCountryID is left untouched, and an unknown name keeps the
		// old OppTeamId.
		currentOpponent=opponent;
		switch (opponent) {
		case "Bangalore Blasters":
			OppTeamId =0;
			break;
		case "Delhi Fighters":
			OppTeamId =1;
		break;
		case "Chennai Strikers":
			OppTeamId =2;
		break;
		case "Kolkata Wildcats":
			OppTeamId =3;
		break;
		case "Mumbai Champions":
			OppTeamId =4;
			break;
		case "Rajasthan Warriors":
			OppTeamId =5;
			break;
		case "Punjab Lions":
			OppTeamId =6;
			break;
		case "Hyderabad Heroes":
			OppTeamId =7;
			break;
		}
	}
	
	//TEAMS
	
	public static string getAbbrevaitedTeams()
	{
		// Reads the player's team from the "PlayerTeam" key, where a missing key reads as an empty
		// string. Returns the short code, or null for any name not listed. "Bangladesh" and
		// "Bangalore Blasters" both map to "BAN".
		switch(PlayerPrefs.GetString("PlayerTeam")) 
		{
		
			case "India":
				return "IND";
				break;
				
			case "Australia":
				return "AUS";
				break;
			
			case "England":
				return "ENG";
				break;	
				
			case "Sri Lanka":
				return "SL";
				break;	
				
			case "Pakistan":
				return "PAK";
				break;	
				
			case "West Indies":
				return "WI";
				break;	
				
			case "South Africa":
				return "SA";
				break;	
				
			case "New Zealand":
				return "NZ";
				break;	
			
			case "Bangladesh":
				return "BAN";
				break;	
				
			case "Zimbabwe":
				return "ZIM";
				break;	
				
			case "Ireland":
				return "IRE";
				break;
				
			case "U.A.E":
				return "U.A.E";
				break;
				
			case "Scotland":
				return "SCO";
				break;	
				
			case "Afghanistan":
				return "AFG";
				break;	
				
			case "Bangalore Blasters":
				return "BAN";
				break;	
				
			case "Delhi Fighters":
				return "DEL";
				break;	
				
			case "Chennai Strikers":
				return "CHE";
				break;	
				
			case "Kolkata Wildcats":
				return "KOL";
				break;	
				
			case "Mumbai Champions":
				return "MUM";
				break;	
				
			case "Rajasthan Warriors":
				return "RAJ";
				break;	
				
			case "Punjab Lions":
				return "PUN";
				break;	
				
			case "Hyderabad Heroes":
				return "HYD";
				break;	
		
		}
		
		return null;
		
	}
	
	public static string getAbbrevaitedOppTeams()
	{
		// Same table as getAbbrevaitedTeams, applied to currentOpponent. A null or unknown
		// currentOpponent matches no case, so the method returns null.
		switch(currentOpponent) 
		{
		
			case "India":
				return "IND";
				break;
				
			case "Australia":
				return "AUS";
				break;
			
			case "England":
				return "ENG";
				break;	
				
			case "Sri Lanka":
				return "SL";
				break;	
				
			case "Pakistan":
				return "PAK";
				break;	
				
			case "West Indies":
				return "WI";
				break;	
				
			case "South Africa":
				return "SA";
				break;	
				
			case "New Zealand":
				return "NZ";
				break;	
			
			case "Bangladesh":
				return "BAN";
				break;	
				
			case "Zimbabwe":
				return "ZIM";
				break;	
				
			case "Ireland":
				return "IRE";
				break;
				
			case "U.A.E":
				return "U.A.E";
				break;
				
			case "Scotland":
				return "SCO";
				break;	
				
			case "Afghanistan":
				return "AFG";
				break;	
				
			case "Bangalore Blasters":
				return "BAN";
				break;	
				
			case "Delhi Fighters":
				return "DEL";
				break;	
				
			case "Chennai Strikers":
				return "CHE";
				break;	
				
			case "Kolkata Wildcats":
				return "KOL";
				break;	
				
			case "Mumbai Champions":
				return "MUM";
				break;	
				
			case "Rajasthan Warriors":
				return "RAJ";
				break;	
				
			case "Punjab Lions":
				return "PUN";
				break;	
				
			case "Hyderabad Heroes":
				return "HYD";
				break;	
		
		}
		
		return null;
		
	}
	
	//Flurry
	
	public static string scoreRange(int score)  
	{	
		// Buckets a score for analytics. Ranges are 10 wide up to 50, then 50, 50, 50, 100 and 200
		// wide, and anything from 501 up shares one label. Example: 75 fails the first five tests
		// and returns "51-100". A negative score matches no branch and returns null.
		if(score>=0 && score<=10) 
		{	
			return "0-10";
		}
		else if(score>=11 && score<=20)
		{
			return "11-20";
		}
		else if(score>=21 && score<=30)
		{
			return "21-30";
		}
		else if(score>=31 && score<=40)
		{	
			return "31-40";
		}
		else if(score>=41 && score<=50)
		{
			return "41-50";
		}
		else if(score>=51 && score<=100)
		{
			return "51-100";
		}
		else if(score>=101 && score<=150)
		{
			return "101-150";
		}
		else if(score>=151 && score<=200)
		{
			return "151-200";
		}
		else if(score>=201 && score<=300)
		{
			return "201-300";
		}
		else if(score>=301 && score<=500)
		{
			return "301-500";
		}
		else if(score>=501)
		{
			return "500 and more";
		}
		return null;
	}
	
	public static string challengeFullName(int challengeno)
	{
		
		string finalChallenge=null;
		
		// The text is chosen by ChallengeScript.currentChallenge, which is expected to be 1 to 20.
		// Any other value leaves finalChallenge null, and null is returned.
		switch(ChallengeScript.currentChallenge)
		{
		case 1:
			finalChallenge="Hit a four";
			break;
		case 2:
			finalChallenge="Hit a six";
			break;
		case 3:
			finalChallenge="Score 10 runs in the over";
			break;
		case 4:
			finalChallenge="Hit 6 boundaries in 2 Overs";
			break;
		case 5:
			finalChallenge="Hit 3 Fours in 1 Over";
			break;
		case 6:
			finalChallenge="Hit 3 Sixes in 1 Over";
			break;
		case 7:
			finalChallenge="Score 20 runs in an over";
			break;
		case 8:
			finalChallenge="Hit every ball of an over";
			break;
		case 9:
			finalChallenge="Don't lose a wicket in 5 overs";
			break;
		case 10:
			finalChallenge="Hit 6 fours in 2 Overs";
			break;
		case 11:
			finalChallenge="Score 30 runs in 2 overs";
			break;
		case 12:
			finalChallenge="Score 50 runs in 30 balls";
			break;
		case 13:
			finalChallenge="Score 100 runs in 50 balls";
			break;
		case 14:
			finalChallenge="Hit every ball till 2 overs";
			break;
		case 15:
			finalChallenge="Hit 6 Sixes in 2 Overs";
			break;
		case 16:
			finalChallenge="Score 50 runs in 2 overs";
			break;
		case 17:
			finalChallenge="Don't lose a wicket in 10 overs";
			break;
		case 18:
			finalChallenge="Score 100 runs in 36 balls";
			break;
		case 19:
			finalChallenge="Hit 3 Consecutive fours";
			break;
		case 20:
			finalChallenge="Hit 3 Consecutive sixes";
			break;
		}
		
		return finalChallenge;
	}
		
	public static string challengeName(int challengeno)
	{
		
		string CName=null;
		
		// Analytics labels carry a group tag from G1 to G4 and end with " - ". Unlike
		// challengeFullName, an unknown challenge number returns "Other" rather than null.
		switch(ChallengeScript.currentChallenge)
		{
		case 1:
			CName="NPM - Challenges - Hit a four - G1 - ";
			break;
		case 2:
			CName="NPM - Challenges - Hit a six - G1 - ";
			break;
		case 3:
			CName="NPM - Challenges - Score 10 in 1 over - G1 - ";
			break;
		case 4:
			CName="NPM - Challenges - 6 boundaries 2 overs - G1 - ";
			break;
		case 5:
			CName="NPM - Challenges - 3 fours 1 over - G1 - ";
			break;
		case 6:
			CName="NPM - Challenges - 3 sixes 1 over - G2 - ";
			break;
		case 7:
			CName="NPM - Challenges - Score 20 in 1 over - G2 - ";
			break;
		case 8:
			CName="NPM - Challenges - Hit every ball in 1 over - G2 - ";
			break;
		case 9:
			CName="NPM - Challenges - lose no wicket till 5 overs - G3 - ";
			break;
		case 10:
			CName="NPM - Challenges - 6 fours 2 overs - G3 - ";
			break;
		case 11:
			CName="NPM - Challenges - Score 30 in 2 overs - G3 - ";
			break;
		case 12:
			CName="NPM - Challenges - Score 50 in 30 balls - G3 - ";
			break;
		case 13:
			CName="NPM - Challenges - Score 100 in 50 balls - G3 - ";
			break;
		case 14:
			CName="NPM - Challenges - Hit every ball in 2 overs - G4 - ";
			break;
		case 15:
			CName="NPM - Challenges - 6 Sixes in 2 Overs - G4 - ";
			break;
		case 16:
			CName="NPM - Challenges - Score 50 in 2 overs - G4 - ";
			break;
		case 17:
			CName="NPM - Challenges - lose no wicket till 10 over - G4 - ";
			break;
		case 18:
			CName="NPM - Challenges - Score 100 in 36 balls - G4 - ";
			break;
		case 19:
			CName="NPM - Challenges - 3 Consecutive fours - G2 - ";
			break;
		case 20:
			CName="NPM - Challenges - 3 Consecutive sixes - G2  - ";
			break;
		default:
			CName="Other";
			break;
		}
		
		return CName;
	}
	
	public static string forFlurry()
	{
		// Starts from "Other" and only replaces it when a known tournament and round match.
		// matchNumber is the match about to be played. Example: with Tournament1 in progress,
		// isFinal false, currentRound 1 and matchesPlayed 2, the result is "TM - TNC - R 1 - M 3 -
		// ".
		string finalTag="Other";
		int matchNumber=matchesPlayed+1;
		
			// Each branch reads the "Tournament in Progress" key again. The key must hold exactly
			// "Tournament1" to "Tournament4"; any other value falls through to "Other".
			if(PlayerPrefs.GetString("Tournament in Progress")=="Tournament1")
			{
				// isFinal is checked before the round in every tournament, so a final is labelled
				// as such whatever currentRound holds.
				if(isFinal)
				{	
					finalTag="TM - TNC - Final - ";
				}
				else
				{
					finalTag = "TM - TNC - R "+currentRound+" - M "+ matchNumber +" - ";
				}
					
			}
			else if(PlayerPrefs.GetString("Tournament in Progress")=="Tournament2")
			{
				
				
				if(isFinal)
				{	
					finalTag="TM - CS - Final - ";
				}
				else
				{
					// Only rounds 1 and 2 have labels here. Any other round keeps the initial
					// "Other".
					if(currentRound==1)
					{
						finalTag = "TM - CS - Match " + matchNumber + " - ";
					}
					else if(currentRound==2)
					{
						finalTag = "TM - CS - Super 4 - Match " + matchNumber + " - ";
					}
				}
				
		}
		else if(PlayerPrefs.GetString("Tournament in Progress")=="Tournament3")
		{
			
			if(isFinal)
			{	
				finalTag="TM - WMC - Final - ";
			}
			else
			{
				if(currentRound==1)
				{
					finalTag = "TM - WMC - Match " + matchNumber + " - ";
				}
				else if(currentRound==2)
				{
					finalTag = "TM - WMC - Super 6 - Match " + matchNumber + " - ";
				}
				else if(currentRound==3)
				{
					// Semi-final labels leave out the match number. Rounds above 3 keep "Other".
					finalTag = "TM - WMC - Semi Final - ";
				}
			}
			
		}
		else if(PlayerPrefs.GetString("Tournament in Progress")=="Tournament4")
		{
			
				if(isFinal)
				{	
				finalTag="TM - PL - Final - ";
				}
				else
				{
					if(currentRound==1)
					{
						// The round number is written out literally here, whereas Tournament1
						// builds it from currentRound.
						finalTag = "TM - PL - R 1 - M " + matchNumber + " - ";	
					}
					else if(currentRound==2)
					{
						finalTag = "TM - PL - R 2 - M " + matchNumber + " - ";
					}
					else if(currentRound==3)
					{
						finalTag = "TM - PL - Semi Final - ";
					}
				}
			}
		else
		{
			// Reached when no tournament key matches, including when the key is missing and reads
			// as an empty string.
			finalTag="Other";
		}
		return finalTag;
	}
	
	public static string forShopFlurry()
	{
		// The mode selection screen is checked first. The three tournament setup screens share the
		// "Tournament" label.
		if(currentScreen==ScreensEnum.ModeSelectionScreen)
		{
			return "MainScreen";
		}
		if(currentScreen==ScreensEnum.TournamentSelectionScreen
			|| currentScreen==ScreensEnum.PlayerSelectionScreen || currentScreen==ScreensEnum.OpponentSelectionScreen)
		{
			return "Tournament";
		}
		else if(currentScreen==ScreensEnum.PreMatchSelectionScreen)
		{
			// Delegates to GetTournamentName, which returns null when no known tournament is in
			// progress, so this label can be null.
			return GetTournamentName();
		}
		else if(currentScreen==ScreensEnum.CareerScreen)
		{
			return "Career";
		}
		else if(currentScreen==ScreensEnum.NetPracticeScreen)
		{
			return "Practice";
		}
		else
		{
			return "Other";
		}
	}
	
	//Current Game Mode
	
	public static string CurrentGameMode()
	{
		// When both flags are set, challenge mode wins. When neither is set, the method returns
		// null.
		if(isNetPractice && !isChallengeMode)
		{
			return "Practice Mode";
		}
		else if(isChallengeMode)
		{
			return "Challenges";
		}
		return null;
	}
	
	public static int MyBatsmanLevel
	{
		get
		{
			// No default is passed, so a level that was never saved reads as 0.
			return PlayerPrefs.GetInt("MyBatsmanLevel");
		}
		set
		{		
			PlayerPrefs.SetInt("MyBatsmanLevel",value);
			PlayerPrefs.Save ();
		}
	}
	
	
	
	public static string GetTournamentName()
	{
		// Uses the same four "Tournament in Progress" values as forFlurry and returns null for
		// anything else.
		if(PlayerPrefs.GetString("Tournament in Progress")=="Tournament1")
		{
			return "Tri Nations";
		}
		else if(PlayerPrefs.GetString("Tournament in Progress")=="Tournament2")
		{
			return "Champion Series";
		}
		else if(PlayerPrefs.GetString("Tournament in Progress")=="Tournament3")
		{
			return "World Masters";
		}
		else if(PlayerPrefs.GetString("Tournament in Progress")=="Tournament4")
		{
			return "Premier League";
		}
		
		return null;
	}
	
	
	//Local Notification plugin
	
	public static int LocalPNSNotification
	{
		get
		{
			// Defaults to 0 and is saved on every set.
			return PlayerPrefs.GetInt("LocalPNSNotification", 0);
		}
		set
		{						
			PlayerPrefs.SetInt("LocalPNSNotification", value);
			PlayerPrefs.Save ();
		}
	}
	
	public static void NoNetworkAvailable()
	{
		// Shows a native Android alert through Prime31's EtceteraAndroid with a single OK button.
		// It changes no state here.
		EtceteraAndroid.showAlert("Not Connected","Network not available!","OK");
	}
	
	public static void BillingNotSupported()
	{
		// Same one-button alert helper, used with a message asking the user to add an account in
		// the device's store app.
		EtceteraAndroid.showAlert("Action Required","Please open Google Play Store on your Device and add your Account and restart the game.","OK");
	}

	public static void currentAndPreviousScreen(ScreensEnum currentScreen, ScreensEnum previousScreen)
	{
		// The parameters have the same names as the static fields, so the class-name prefix is
		// required. Without it, both assignments would write to the parameters and leave the
		// shared screen state unchanged.
		GameConstants.currentScreen=currentScreen;
		GameConstants.previousScreen=previousScreen;
		// Logs both values after assignment, so the output shows what the shared fields now hold.
		Debug.Log("CURRENT SCREEN - " + GameConstants.currentScreen);
		Debug.Log("PREVIOUS SCREEN _ " + GameConstants.previousScreen);
	}
}
