/*
 * Sets up Google Play Games as the Social platform and signs the player in, copying the player's
 * name, ID and email into GameConstants and PlayerPrefs. Start activates and configures the
 * platform, then runs AutoAuthenticate only once per process through the static singleSignin flag.
 * signInToLeaderBoard and googleSignIn are UI entry points that check network reachability first
 * and call authenticationSucceededEvent after a fresh successful sign-in. signInToLeaderBoard also
 * opens the contest mode screen, asks for account permission and registers the user with the
 * leaderboard, while googleSignIn toggles a team-selection panel when the player is already signed
 * in.
 */
using UnityEngine;
using Prime31;
using DG.Tweening;
using GreedyGame.Commons;

public class GooglePlusScript : MonoBehaviour
{
	public GameObject googleSignInBtn;
	public GameObject googleSignOutBtn;

	string playerImageUrl;
	public SendEmailData sendEmail;
	public MenuVisibilityScript menuvisiblityScript;
	public LeaderboardScript leaderBoardScript;
	public MenuScreenScript menuScreenScript;
	/// <summary>
	/// Static open/closed state of the team-selection panel; true means it was last scaled open.
	/// </summary>
	public static bool PanelOpenClose;

	/// <summary>
	/// Static, so automatic sign-in is attempted only by the first instance to start, even after
	/// scenes reload.
	/// </summary>
	static bool singleSignin = false;
	// Use this for initialization
	void Start ()
	{
		GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;
		GooglePlayGames.BasicApi.PlayGamesClientConfiguration config = new GooglePlayGames.BasicApi.PlayGamesClientConfiguration.Builder().Build();
		//Activating
		GooglePlayGames.PlayGamesPlatform.Activate ();
		GooglePlayGames.PlayGamesPlatform.InitializeInstance (config);
		GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;
		if (singleSignin==false)
		{
			AutoAuthenticate ();
			singleSignin=true;
			Debug.Log("single sign in called");
		}
	}
	
	public void AutoAuthenticate()
	{
		// Sign-in is attempted only when not already authenticated, and a failed attempt is
		// ignored here.
		if (!Social.localUser.authenticated)
		{
			Social.localUser.Authenticate 
				((bool success) =>
				 {
					if(success)
					{
						authenticationSucceededEvent();
					}
				});	
		}
	}

	 public void closeTerms() {
		  FlurryHelper.LogEvent("Google T&C Popup - Close");
		  GameConstants.isFeedbackOn = false;        
	 }

	public void signInToLeaderBoard()
	{
		GameConstants.isFeedbackOn = false;
		if (Application.internetReachability != NetworkReachability.NotReachable)
		{
						FlurryHelper.LogEvent("Google T&C Popup - Check in");
						
						// A fresh successful sign-in and the already-authenticated branch both run
						// the contest screen, permission request and leaderboard registration.
						// Only the fresh sign-in also calls authenticationSucceededEvent, and a
						// failed sign-in sets signInTermsShown to false.
						if (!Social.localUser.authenticated) {
								
								Social.localUser.Authenticate 
								((bool success) =>
				 {
										if (success) {
												menuvisiblityScript.modeSelectionVisibility ("GalrotroContest");
												GameConstants.signInTermsShown= true;
												menuScreenScript.askForAccountsPermissionExplicit();
						
												authenticationSucceededEvent();
						
							leaderBoardScript.registerUser();

										} else {
							GameConstants.signInTermsShown= false;
										}
				});	
						} else {

				GameConstants.signInTermsShown= true;
				menuvisiblityScript.modeSelectionVisibility ("GalrotroContest");
				menuScreenScript.askForAccountsPermissionExplicit();
						leaderBoardScript.registerUser();
				}
				} else {
						GameConstants.NoNetworkAvailable ();
				}
	}

	
	public void googleSignIn()
	{
		if (Application.internetReachability != NetworkReachability.NotReachable)
		{
				Debug.Log("SIGN IN OUT");
				if (!Social.localUser.authenticated) {
						
				Debug.Log("SIGN IN IN");
						Social.localUser.Authenticate 
						((bool success) =>
				 {
								if (success) {
										Debug.Log("SIGN IN SUCCESS");
										authenticationSucceededEvent ();
								} else {
										Debug.Log ("SIGN IN FAILURE");
								}
						});	
				}
				else {
						// Alternates between scaling the panel on X to 0.6317527 and to 0, each
						// over 0.5 seconds.
						if(PanelOpenClose==false){
						PanelOpenClose=true;
						SuperScorer_team_selection._inst.panel_new.transform.DOScaleX(0.6317527f,0.5f);
						}
						else{
						PanelOpenClose=false;
						SuperScorer_team_selection._inst.panel_new.transform.DOScaleX(0.0f,0.5f);
						}
				}
				
		}else{
			GameConstants.NoNetworkAvailable();
		}
		
	}
	
	
	void authenticationSucceededEvent(string param = null)
	{
		// Reads Social.localUser, so the values are meaningful only after authentication has
		// succeeded.
		PlayerPrefs.SetString("GooglePlayerName",Social.localUser.userName);
		Debug.Log ("SIGN IN PLAYER NAME" + Social.localUser.userName);
		GameConstants.MyPlayerID = Social.localUser.id;
		GameConstants.myName=Social.localUser.userName;
		// The email comes from OSHookBridge, not from the Play Games sign-in.
		GameConstants.emailid=OSHookBridge.getEmails();
	}
	void authenticationFailedEvent(string error)
	{
	}
	
	
	public void googleSignOut()
	{
		// Signs out of Play Games only; the values already copied into GameConstants and
		// PlayerPrefs stay as they are.
		GooglePlayGames.PlayGamesPlatform.Instance.SignOut();
	}
	void userSignedOut()
	{
	}
	
	void OnEnable()
	{
	}
	void OnDestroy()
	{
	}
}
