/*
 * Runs the main menu screen: on wake it creates a banner ad, adjusts the music and shows or hides
 * an info button; on start it caches the visibility, tournament and career components and seeds
 * the profile name field. Location and accounts permissions each use the same flow: an in-game
 * popup, then the native Android request half a second after the popup's button hides it.
 * Tournament buttons either open selection or, if PlayerPrefs records an unfinished tournament,
 * show a discard prompt that leads to continueClicked or newGameClicked. State is shared through
 * static GameConstants flags and PlayerPrefs keys, and isFeedbackOn goes up when a popup opens and
 * down when it closes.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using Prime31;
using DG.Tweening;

public class MenuScreenScript: MonoBehaviour
{
	public GameObject continueBtn;
	public GameObject profileContinueBtn;
	public GameObject progressPopup;
	public Text progressText;
	/// <summary>
	/// These three are set in Start, so savePlayerProfile and continueClicked need Start to have
	/// run first.
	/// </summary>
	private MenuVisibilityScript menuvisibilityscript;
	private TournamentScript tournamentscript;
	private CareerScript careerscript;
	public InputField inputText;
	public GameObject permissionPopup;
	public GameObject accountPermissionPopup;
	public GameObject infoStatusButton;
	public bool _clicked;

	/// <summary>
	/// Starts as "Right". battingStyleFunc changes it, and savePlayerProfile replaces it with a
	/// random pick.
	/// </summary>
	public string battingStyle = "Right";
	
	void Awake()
	{
		AdMaker.CreateBanner ();
	// The music switches only when the current clip is "crowd"; any other clip keeps playing.
	if (SoundManager.ClipName () == "crowd")
			SoundManager.PlayMainScore ();

		// A value of 1 shows the button, and every other value hides it.
		if (GameConstants.VellevikContestInfoStatus == 1) 
			infoStatusButton.SetActive (true);
		else
			infoStatusButton.SetActive (false);
	}

	void Start()
	{
		GameConstants.isIntroStarted = true;
		progressPopup.SetActive (false);
		menuvisibilityscript = GetComponent<MenuVisibilityScript> ();
		// Find looks these objects up by exact name, so the scene must contain objects called
		// TournamentScript and CareerScript.
		tournamentscript = GameObject.Find ("TournamentScript").GetComponent<TournamentScript> ();
		careerscript = GameObject.Find ("CareerScript").GetComponent<CareerScript> ();


		// The field is seeded before checkForText runs, so the profile continue button starts
		// visible.
		inputText.text = "Player";
		checkForText ();
	}

	public void askForPermissionExplicit()
	{
		// AskLocationPermission sets this flag to true and the next line clears it, so it always
		// ends false and a repeat call does nothing until other code sets it again.
		if (GameConstants.isShowingLocationPermission) {
			Debug.Log ("ASK FOR PERMISSION AT START"+GameConstants.isShowingLocationPermission);
			AskLocationPermission ();
			GameConstants.isShowingLocationPermission = false;
		}
	}

	public void ShowPermissionPopup()
	{
		string permissionName = "android.permission.ACCESS_COARSE_LOCATION";
		// The first branch fires only when the permission is missing and the PlayerPrefs key shows
		// it was never asked. The second fires when it is still missing and Android reports that a
		// rationale should be shown, which happens after an earlier denial. When the permission is
		// granted, neither popup appears.
		if (!EtceteraAndroid.checkSelfPermission (permissionName) && !PlayerPrefs.HasKey("LocationPermissionAsked")) {
			PlayerPrefs.SetInt ("LocationPermissionAsked", 1);
			GameConstants.isFeedbackOn = true;
			permissionPopup.SetActive (true);
		} else if (!EtceteraAndroid.checkSelfPermission (permissionName) && EtceteraAndroid.shouldShowRequestPermissionRationale (permissionName)) {
			Debug.Log ("-------------------------------------------- NOT permission popup ");
			GameConstants.isFeedbackOn = true;
			permissionPopup.SetActive (true);
		}
	}

	public void RequestPermission()
	{
		GameConstants.isFeedbackOn = false;
		permissionPopup.SetActive (false);
		// Invoke finds the method by its string name, so renaming ShowNativePermissionPopup would
		// silently stop the delayed request.
		Invoke ("ShowNativePermissionPopup", 0.5f);
	}

	public void ShowNativePermissionPopup()
	{
		Debug.Log ("SHOW NATIVE PERMISSION");
		// The accounts request passes this same request code.
		EtceteraAndroid.requestPermissions (new string[]{ "android.permission.ACCESS_COARSE_LOCATION"}, 575757);
	}

	void AskLocationPermission()
	{
		GameConstants.isShowingLocationPermission = true;
		string[] permissions = new string[] {"android.permission.ACCESS_COARSE_LOCATION"};
		Debug.Log("Location Rationale: "+EtceteraAndroid.shouldShowRequestPermissionRationale (permissions [0])+" "+EtceteraAndroid.checkSelfPermission (permissions [0]));
		// None of the branches fire when the permission is granted. Otherwise the first branch
		// covers the first ask, which has no rationale and sets askLocationPermission, and the
		// other two cover any case where a rationale is due. Once the flag is set and no rationale
		// is due, nothing shows.
		if (!EtceteraAndroid.checkSelfPermission (permissions [0]) && !GameConstants.askLocationPermission && !EtceteraAndroid.shouldShowRequestPermissionRationale (permissions [0])) {
			GameConstants.askLocationPermission = true;
			GameConstants.isFeedbackOn = true;
			permissionPopup.SetActive (true);
		} else if (!EtceteraAndroid.checkSelfPermission (permissions [0]) && GameConstants.askLocationPermission && EtceteraAndroid.shouldShowRequestPermissionRationale (permissions [0])) {
			GameConstants.isFeedbackOn = true;
			permissionPopup.SetActive (true);
		} else if (!EtceteraAndroid.checkSelfPermission (permissions [0]) && !GameConstants.askLocationPermission && EtceteraAndroid.shouldShowRequestPermissionRationale (permissions [0])) {
			GameConstants.isFeedbackOn = true;
			permissionPopup.SetActive (true);
		}
	}

	public void askForAccountsPermissionExplicit()
	{
		if (GameConstants.isShowingAccountsPermission) {
			Debug.Log ("ASK FOR PERMISSION AT START"+GameConstants.isShowingAccountsPermission);
			// This mirrors askForPermissionExplicit, using the accounts flag.
			AskAccountsPermission ();
			GameConstants.isShowingAccountsPermission = false;
		}
	}

	public void ShowAccountsPermissionPopup()
	{
		string permissionName = "android.permission.GET_ACCOUNTS";
		// This follows the same two-branch rule as ShowPermissionPopup, using its own
		// "AccountsPermissionAsked" key.
		if (!EtceteraAndroid.checkSelfPermission (permissionName) && !PlayerPrefs.HasKey("AccountsPermissionAsked")) {
			PlayerPrefs.SetInt ("AccountsPermissionAsked", 1);
			GameConstants.isFeedbackOn = true;
			accountPermissionPopup.SetActive (true);
		} else if (!EtceteraAndroid.checkSelfPermission (permissionName) && EtceteraAndroid.shouldShowRequestPermissionRationale (permissionName)) {
			Debug.Log ("-------------------------------------------- NOT permission popup ");
			GameConstants.isFeedbackOn = true;
			accountPermissionPopup.SetActive (true);
		}
	}

	public void RequestAccountsPermission()
	{
		GameConstants.isFeedbackOn = false;
		accountPermissionPopup.SetActive (false);
		// The popup is hidden first, and the native dialog follows after a 0.5 second delay,
		// called by name as in RequestPermission.
		Invoke ("ShowNativeAccountsPermissionPopup", 0.5f);
	}

	public void ShowNativeAccountsPermissionPopup()
	{
		Debug.Log ("SHOW NATIVE PERMISSION");
		EtceteraAndroid.requestPermissions (new string[]{ "android.permission.GET_ACCOUNTS"}, 575757);
	}

	void AskAccountsPermission()
	{
		GameConstants.isShowingAccountsPermission = true;
		string[] permissions = new string[] {"android.permission.GET_ACCOUNTS"};
		Debug.Log("Location Rationale: "+EtceteraAndroid.shouldShowRequestPermissionRationale (permissions [0])+" "+EtceteraAndroid.checkSelfPermission (permissions [0]));
		// This is the same branch table as AskLocationPermission, using askAccountsPermission.
		if (!EtceteraAndroid.checkSelfPermission (permissions [0]) && !GameConstants.askAccountsPermission && !EtceteraAndroid.shouldShowRequestPermissionRationale (permissions [0])) {
			GameConstants.askAccountsPermission = true;
			GameConstants.isFeedbackOn = true;
			accountPermissionPopup.SetActive (true);
		} else if (!EtceteraAndroid.checkSelfPermission (permissions [0]) && GameConstants.askAccountsPermission && EtceteraAndroid.shouldShowRequestPermissionRationale (permissions [0])) {
			GameConstants.isFeedbackOn = true;
			accountPermissionPopup.SetActive (true);
		} else if (!EtceteraAndroid.checkSelfPermission (permissions [0]) && !GameConstants.askAccountsPermission && EtceteraAndroid.shouldShowRequestPermissionRationale (permissions [0])) {
			GameConstants.isFeedbackOn = true;
			accountPermissionPopup.SetActive (true);
		}
	}

	public void loadTournamentSelectionScreen() {
	}

	public void checkForText() {
		// Only the length is checked, so an empty field hides the button, while a name made only
		// of spaces keeps it visible.
		if (inputText.text.Length == 0) {
			profileContinueBtn.SetActive (false);
		} else {
			profileContinueBtn.SetActive (true);
		}
	}

	 public void battingStyleFunc(bool hand)
	 {
		 // hand true selects "Right" and false selects "Left".
		 if(hand)
        	battingStyle = "Right";
		else if(!hand)
			battingStyle = "Left";
	 }

	public void savePlayerProfile() {
		GameConstants.isProfileScreenOn = false;
		GameConstants.isProfileClicked = false;
		menuvisibilityscript.feedbackBtn.SetActive (true);
		// A fixed "abc" is written to both the field and PlayerPrefs, whatever the user typed.
		inputText.text = "abc";
		// The int overload of Random.Range excludes its upper bound, so random is 0 or 1, giving
		// an even split between Right and Left.
		int random = UnityEngine.Random.Range(0,2);
			if(random==0)
				battingStyle = "Right";
			else
			    battingStyle = "Left";

		PlayerPrefs.SetString ("Player Profile Name", "abc");
		PlayerPrefs.SetString ("Player Batting Style", battingStyle);
		PlayerPrefs.SetString ("PlayerTeam", "India");


		if (GameConstants.isFirstTimeBatSelection) {

			GameConstants.isFirstTimeBatSelection = false;
		}

		// All profile keys are saved before careerscript.init runs.
		careerscript.init ();
	}

	void Update()
	{
		// Polling every frame keeps the button in step with edits to the field.
		checkForText ();
	}

    public void tournamentSelected(string tournament) {
        // The choice is kept both in PlayerPrefs and in the static currentTournament.
        PlayerPrefs.SetString ("SelectedTournament", tournament);
		print ("Tournament selected ;' " + tournament);
		GameConstants.currentTournament = tournament;
    }
    
	public void checkIfNewOrContinueGame( int buttonNum)
	{
		// "None" marks no tournament in progress. In this branch the text is chosen from the
		// stored ID, and buttonNum is ignored.
		if (PlayerPrefs.GetString ("Tournament in Progress") != "None") {
			Debug.Log ("PROGRESS AVAILABLE");
			GameConstants.isFeedbackOn = true;
			switch (PlayerPrefs.GetString ("Tournament in Progress")) {
			case "Tournament1":
				progressPopup.SetActive (true);
				progressText.text = "Tri-Series Tournament in progress. \nWould you like to discard it?";
				break;
			case "Tournament2":
				progressPopup.SetActive (true);
				progressText.text = "Champions Cup Tournament in progress. \nWould you like to discard it?";
				break;
			case "Tournament3":
				progressPopup.SetActive (true);
				progressText.text = "Power Cup Tournament in progress. \nWould you like to discard it?";
				break;

			case "Tournament4":
				progressPopup.SetActive (true);
				progressText.text = "Premier Knockout is in progress. \nWould you like to discard it?";
				break;
			}


		} else {
			Debug.Log ("PROGRESS NOT AVAILABLE");

			// Buttons 1 to 4 map to Tournament1 to Tournament4, and other numbers do nothing. This
			// path goes through the static _inst rather than the cached menuvisibilityscript.
			switch (buttonNum) {
			case 1:
				MenuVisibilityScript._inst. tournamentSelectionVisiblity("Tournament1");
				break;
			case 2:
				MenuVisibilityScript._inst.tournamentSelectionVisiblity("Tournament2");
				break;
			case 3:
				MenuVisibilityScript._inst.tournamentSelectionVisiblity("Tournament3");
				break;
			case 4:
				MenuVisibilityScript._inst.tournamentSelectionVisiblity("Tournament4");
				break;
			}
		}
	}

	public void continueClicked()
	{
		GameConstants.isFeedbackOn = false;
		// The pre-match screen is shown before the tournament script loads the saved game.
		menuvisibilityscript.preMatchScreenVisiblity ();
		tournamentscript.loadExistingGame ();
	}

	public void newGameClicked()
	{
		// The Premier Knockout keeps its bracket in seven separate keys, knock_1 to knock_7, and
		// they are zeroed only when that tournament is the one being discarded. The other
		// tournaments leave no such keys behind.
		if (PlayerPrefs.GetString ("Tournament in Progress") == "Tournament4") {
			PlayerPrefs.SetInt ("knock_1", 0);
			PlayerPrefs.SetInt ("knock_2", 0);
			PlayerPrefs.SetInt ("knock_3", 0);
			PlayerPrefs.SetInt ("knock_4", 0);
			PlayerPrefs.SetInt ("knock_5", 0);
			PlayerPrefs.SetInt ("knock_6", 0);
			PlayerPrefs.SetInt ("knock_7", 0);
		}
		GameConstants.isFeedbackOn = false;
		PlayerPrefs.SetString("Tournament in Progress", "None");
		// The screen pair is stored before the scenes load, so the reloaded menu can read it.
		GameConstants.currentAndPreviousScreen (ScreensEnum.TournamentSelectionScreen, ScreensEnum.None);
		Application.LoadLevel ("Blank");
		Application.LoadLevel ("MenuScene");
	}
	
	public void loadShop(string value)
	{
		// The shop screen name is set before the additive load, which leaves the menu scene loaded
		// underneath.
		StoreVisibilityScript.currentShopScreen = value;
		GameConstants.isShopScreenOn = true;
		Application.LoadLevelAdditive ("ShopScene");
	}

	public void resetTourney()
	{
		// Only the in-progress marker is reset here; the knock_ keys stay and no scene reloads.
		PlayerPrefs.SetString ("Tournament in Progress", "None");
	}

	public void activateBookie()
	{
		// This needs at least 1000 coins and the bookie not already on. With exactly 1000 coins it
		// passes and leaves 0, and 1500 leaves 500. A second call does nothing once isBookieOn is
		// set.
		if (StoreHelper.totalUserCoins >= 1000 && !GameConstants.isBookieOn) {
			GameConstants.isBookieOn = true;
			StoreHelper.totalUserCoins -= 1000;
			ScoreGeneratorScript.activeCheats ();
		}
	}
}
