// The scene registry: which of the game's components sit on which named GameObjects in each scene the
// code loads, and what the scene files would set in the inspector (which objects start hidden, array
// lengths, shared objects). Singletons other scripts reach through _inst sit on objects that are active
// from the start; their UI lives under the screen it belongs to.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

/// <summary>
/// Scene.Build turns a registered scene into objects in three passes. First it makes the roots in
/// the order they are declared. Then it fills every built component's public fields in build order.
/// Last it runs the Set actions. A root added through AddUnder resolves its parent field while it
/// is being built, and Resolve throws ArgumentException when no component of that class exists yet.
/// So each AddUnder has to come after the Add or AddUnder that creates its class: PromoPages adds
/// ScrollRect and Snapper before page1 and toggle1 ask for ScrollRect.content and
/// Snapper.Pagination.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Prefix for keys of MenuVisibilityScript's fields: Menu + "promoScreen" gives
	/// "MenuVisibilityScript.promoScreen". Every key has the form ClassName.field and is split on
	/// the dot, so the trailing dot belongs in the prefix. MenuVisibilityScript shares the
	/// MenuScreenScript object, so its fields without an Under entry become children of that
	/// object. A key named alone in Under wins over its class's "*" entry: Tournament1Script's
	/// fields go under tournament1Btn's object, but Tournament1Script.Select_opponents_down goes
	/// under playerTeamSelectBtn's.
	/// </summary>
	const string Menu = "MenuVisibilityScript.";
	/// <summary>
	/// Key of the daily rewards screen's object, which starts hidden through the last Off list of
	/// MenuScene. Under and Off on an array key apply to each element, because every element is
	/// made with the array's key. With Len 5, _DailyRewardsScreen.ClaimButton becomes
	/// ClaimButton[0] to ClaimButton[4], all inactive children of this screen, while Locked_text,
	/// which is not in Off, gets five active children.
	/// </summary>
	const string Daily = "_DailyRewardsScreen.Daily_reward_screen";

	/// <summary>
	/// Factories, so each load starts from a new Scene with empty builders. On attaches components
	/// to the object made for a field; these join the built list and have their own fields filled
	/// in the same pass. TournamentUnlockScript on tournamentGameObjectsBtn is filled that way
	/// before Set makes its three buttons non-interactable. Same gives a field the other field's
	/// object, or that object's component of the field's type, added when missing: ToShowAds.itself
	/// points back to the endScreenObject it sits on, and MatchManager.pointsScreen shares the
	/// points_hint_screen kept under netpractice_UI_Panel.
	/// </summary>
	static readonly Dictionary<string, Func<Scene>> registry = new Dictionary<string, Func<Scene>> {
		["IntroScene"] = () => new Scene ()
			.Add ("IntroScript", typeof (IntroScript), typeof (DeviceCheckScript))
			.Add ("GooglePlusScript", typeof (GooglePlusScript))
			.Add ("PrizesSignIn", typeof (PrizesSignIn))
			.Add ("GooglePNSScript", typeof (GooglePNSScript), typeof (SendEmailData))
			.Add ("GoogleInAppScript", typeof (GoogleInAppScript))
			.Add ("GoogleAnalyticsV3", typeof (GoogleAnalyticsV3))
			.Off ("IntroScript.exitPopup", "PrizesSignIn.prizesPopup"),

		["MenuScene"] = () => new Scene ()
			.Add ("MenuScreenScript", typeof (MenuScreenScript), typeof (MenuVisibilityScript))
			.Add ("TournamentScript", typeof (TournamentScript))
			.Add ("CareerScript", typeof (CareerScript))
			.Add ("load_challenge_scores", typeof (load_challenge_scores))
			.Add ("_DailyRewardsScreen", typeof (_DailyRewardsScreen))
			.Add ("MenuPromoScript", typeof (MenuPromoScript))
			.Add ("Tournament1Script", typeof (Tournament1Script))
			.Add ("Tournament2Script", typeof (Tournament2Script))
			.Add ("Tournament3Script", typeof (Tournament3Script))
			.Add ("Tournament4Script1", typeof (Tournament4Script1))
			.Add ("EndScreenScript", typeof (EndScreenScript))
			.Add ("SuperScorer_team_selection", typeof (SuperScorer_team_selection))
			.Add ("NetPracticeBowlerSelection", typeof (NetPracticeBowlerSelection))
			.Add ("Knockout_setup", typeof (Knockout_setup))
			.Add ("TransitionEffect", typeof (TransitionEffect))
			.Add ("Challenge_win_lose_screen", typeof (Challenge_win_lose_screen))
			.Add ("ChallengesDoneUnlocker", typeof (ChallengesDoneUnlocker))
			.Add ("LeaderboardScript", typeof (LeaderboardScript))
			.Add ("GooglePlusScript", typeof (GooglePlusScript))
			.Add ("SendEmailData", typeof (SendEmailData))
			.Add ("FeedbackScript", typeof (FeedbackScript))
			.Add ("CoinScript", typeof (CoinScript))
			.Add ("PowerShotScript", typeof (PowerShotScript))
			.Add ("temp", typeof (temp))
			.AddUnder (Menu + "promoScreen", "PromoPages", typeof (ScrollRect), typeof (Snapper))
			.AddUnder ("ScrollRect.content", "page1").AddUnder ("ScrollRect.content", "page2").AddUnder ("ScrollRect.content", "page3")
			.AddUnder ("Snapper.Pagination", "toggle1", typeof (Toggle)).AddUnder ("Snapper.Pagination", "toggle2", typeof (Toggle))
			.AddUnder ("Snapper.Pagination", "toggle3", typeof (Toggle))
			.On ("Snapper.NextButton", typeof (Button)).On ("Snapper.PrevButton", typeof (Button))
			.On (Menu + "tournamentGameObjectsBtn", typeof (TournamentUnlockScript))
			.On (Menu + "finalWinSreenObject", typeof (FinalWinScript))
			.On (Menu + "playerTeamSelectBtn", typeof (TeamSelection))
			.On (Menu + "endScreenObject", typeof (ToShowAds))
			.Same ("ToShowAds.itself", Menu + "endScreenObject")
			.Same ("GooglePlusScript.googleSignInBtn", Menu + "GoogleSign_in_button")
			.Same ("GooglePlusScript.googleSignOutBtn", Menu + "GoogleSign_out_button")
			.On ("LeaderboardScript.leaderObj", typeof (UniWebView))
			.Under ("Tournament1Script.*", Menu + "tournament1Btn").Under ("Tournament2Script.*", Menu + "tournament2Btn")
			.Under ("Tournament3Script.*", Menu + "tournament3Btn").Under ("Tournament4Script1.*", Menu + "tournament4Btn")
			.Under ("Tournament1Script.Select_opponents_down", Menu + "playerTeamSelectBtn")
			// The Tri-Series opponent controls and Play show only when their screen turns them on;
			// the locked tournaments' buttons start not interactable (OnEnable opens unlocked ones).
			.Off (Menu + "RandomOpponentButton", Menu + "OpponentSelectButton", Menu + "matchPlayBtn", "Tournament1Script.Select_opponents_down")
			.Set<TournamentUnlockScript> (t => t.tournament2_Btn.interactable = t.tournament3_Btn.interactable = t.tournament4_Btn.interactable = false)
			.Under ("CareerScript.*", Menu + "careerScreenBtn")
			.Under ("EndScreenScript.*", Menu + "endScreenObject")
			.Under ("SuperScorer_team_selection.*", Menu + "netpracticeGameObjectBtn")
			.Under ("Knockout_setup.*", Menu + "new_screen_premier_knockout")
			.Under ("TransitionEffect.*", Menu + "impressSelectorsScreen")
			.Under ("Challenge_win_lose_screen.*", Menu + "endScreenObject")
			.Under ("LeaderboardScript.*", Menu + "galrotroScreenBtns")
			.Under ("MenuPromoScript.*", Menu + "promoScreen")
			.Under ("FeedbackScript.feedbackText", "FeedbackScript.feedbackParent").Under ("FeedbackScript.emailText", "FeedbackScript.feedbackParent")
			.Under ("FeedbackScript.submitButton", "FeedbackScript.feedbackParent")
			.Len ("TeamSelection.Selected_team_green_panel", 14)
			.Len ("SuperScorer_team_selection.Selected_Obj", 9).Len ("SuperScorer_team_selection.Normal_Obj", 9)
			.Off ("SuperScorer_team_selection.OverSelectionScreen", "SuperScorer_team_selection.Back_superScorer")
			.Under ("SuperScorer_team_selection.points_earned", Menu + "LoseNetPracticeScreen")
			.Under ("SuperScorer_team_selection.PowerShot_earned", Menu + "LoseNetPracticeScreen")
			.Len ("_DailyRewardsScreen.ClaimButton", 5).Len ("_DailyRewardsScreen.LockedButton", 5).Len ("_DailyRewardsScreen.Locked_text", 5)
			.Len ("_DailyRewardsScreen.coin_img", 5).Len ("_DailyRewardsScreen.powershot_number_text", 5).Len ("_DailyRewardsScreen.Green_check", 5)
			.Off ("_DailyRewardsScreen.ClaimButton", "_DailyRewardsScreen.LockedButton", "_DailyRewardsScreen.Green_check")
			.Under ("_DailyRewardsScreen.ClaimButton", Daily).Under ("_DailyRewardsScreen.LockedButton", Daily).Under ("_DailyRewardsScreen.Locked_text", Daily)
			.Under ("_DailyRewardsScreen.coin_img", Daily).Under ("_DailyRewardsScreen.powershot_number_text", Daily).Under ("_DailyRewardsScreen.Green_check", Daily)
			.Len ("load_challenge_scores._levels", 5)
			.Len ("Levels.Score", 10).Len ("Levels.Over", 10).Len ("Levels.Wicket", 10).Len ("Levels.OpponentScore", 10)
			.Len ("PremeirKnock.Score", 7).Len ("PremeirKnock.Over", 7).Len ("PremeirKnock.Wicket", 7).Len ("PremeirKnock.OpponentScore", 7)
			.Len ("Tourney_score.UpperLimit", 4).Len ("Tourney_score.LowerLimit", 4)
			.Len ("temp.number", 8)
			.Len ("Tournament1Script.selected_text", 14).Len ("Tournament1Script.selected_circle", 14).Len ("Tournament1Script.selected_patch", 14)
			.Len ("Tournament2Script.selected_text", 14).Len ("Tournament2Script.selected_circle", 14).Len ("Tournament2Script.selected_patch", 14)
			.Len ("Tournament3Script.selected_text", 14).Len ("Tournament3Script.selected_circle", 14).Len ("Tournament3Script.selected_patch", 14)
			.Len ("Tournament4Script1.selected_text", 14).Len ("Tournament4Script1.selected_patch", 14)
			.Len ("Knockout_setup.locked", 7).Len ("Knockout_setup.won", 7).Len ("Knockout_setup.play", 7).Len ("Knockout_setup.description", 7)
			.Len ("TransitionEffect.locked", 50)
			.Under (Menu + "new_screen_premier_knockout", Menu + "tournament4MatchUpButton")
			.Under (Menu + "premier_knockout_lose_screen", Menu + "loseScreenObject")
			.Off ("_DailyRewardsScreen.Daily_reward_screen", "MenuScreenScript.permissionPopup", "MenuScreenScript.accountPermissionPopup",
				"MenuScreenScript.progressPopup", "TournamentUnlockScript.unlockPopup", "load_challenge_scores.FetchingData_loadingScreen",
				"TransitionEffect.Challenge_screen", "FeedbackScript.submittComplete", "StoreScript.AdPopUp",
				"LeaderboardScript.closeBtn", "LeaderboardScript.leaderCloseBtn", "LeaderboardScript.vodaCloseBtn")
			.Off (Array.ConvertAll (new[] { "netpracticeGameObjectBtn", "tournamentGameObjectsBtn", "playerTeamSelectBtn", "tournament1Btn",
				"tournament2Btn", "tournament3Btn", "tournament4Btn", "matchsetupBtn", "careerScreenBtn", "playerSettingCanvas",
				"tournament1MatchUpButton", "tournament2MatchUpButton", "tournament3MatchUpButton", "tournament4MatchUpButton",
				"winScreenObject", "loseScreenObject", "bottomBarBtnObjects", "profilePanelObject", "endScreenObject", "finalWinSreenObject",
				"settingsObject", "bookieScreenObject", "finalWinScreenBgObject", "loadingScreen", "BottomMatchUIBtns", "BottomMatchUIBtns1",
				"BottomNetPracticeBtns", "BottomChallengeWinBtns", "BottomChallengeLoseBtns", "LoseMatchUIScreen", "LoseNetPracticeScreen",
				"WinMatchUIScreen", "WinChallengeUIScreen", "LoseChallengeUIScreen", "galrotroScreenBtns", "galrotroMatchResultUI",
				"galrotroMatchResultBtns", "impressSelectorsScreen", "promoScreen", "super_over_good_msg", "super_over_sorry_msg",
				"galrotroUnlockPopup", "galrotroSignInPopup", "premier_knockout_description_screen", "new_screen_premier_knockout",
				"normal_lose_screen", "premier_knockout_lose_screen", "yoyo" }, f => Menu + f)),

		["InGameScene"] = () => new Scene ()
			.Add ("MatchManager", typeof (MatchManager), typeof (New_Challenge_manager))
			.Add ("MatchScript", typeof (MatchScript))
			.Add ("BowlerScript", typeof (BowlerScript))
			.Add ("BatsmanSkills", typeof (BatsmanSkills))
			.Add ("SpriteAnimation", typeof (SpriteAnimation))
			.Add ("StoreScript", typeof (StoreScript))
			.Add ("NetPracticeBowlerSelection", typeof (NetPracticeBowlerSelection))
			.Add ("Challenge_pausescreen", typeof (Challenge_pausescreen))
			.Add ("TestScript", typeof (TestScript))
			.Add ("CoinScript", typeof (CoinScript))
			.Add ("PowerShotScript", typeof (PowerShotScript))
			.Add ("VellevikShotScript", typeof (VellevikShotScript))
			.On ("MatchManager.RunsPopup", typeof (Animation))
			.On ("SpriteAnimation.left_board_img", typeof (Collider)).On ("SpriteAnimation.right_board_img", typeof (Collider))
			.On ("SpriteAnimation.center_board_img", typeof (Collider))
			.Same ("MatchManager.pointsScreen", "SpriteAnimation.points_hint_screen").Under ("SpriteAnimation.points_hint_screen", "MatchManager.netpractice_UI_Panel")
			.Under ("MatchManager.scorePauseLine1Text", "MatchManager.matchPauseScreen").Under ("MatchManager.scorePauseLine2Text", "MatchManager.matchPauseScreen")
			.Under ("MatchManager.scorePauseLine3Text", "MatchManager.matchPauseScreen").Under ("MatchManager.matchPauseForfeitBtn", "MatchManager.matchPauseScreen")
			.Len ("SpriteAnimation.Hit_sprite", 10)
			.Len ("StoreScript.power_shot__blue", 5).Len ("StoreScript.power_shot_white", 5).Len ("StoreScript.power_shot_price", 5)
			.Len ("TestScript.bowlerBall", 1)
			.Off ("MatchManager.matchPauseScreen", "MatchManager.pauseScreenNetPractice", "MatchManager.vodafonePauseUI", "MatchManager.RunsPopup",
				"StoreScript.ShopScreen", "StoreScript.AdPopUp", "SpriteAnimation.pointsScreen_from_pause")
			.Len ("MatchManager.scorePlayerNameText", 12).Len ("MatchManager.scoreRunsText", 12).Len ("MatchManager.scoreStatusText", 12)
			.Len ("MatchManager.scoreBallsText", 12).Len ("MatchManager.scoreFoursText", 12).Len ("MatchManager.scoreSixesText", 12),

		["ShopScene"] = () => new Scene ()
			.Add ("ShopScene", typeof (StoreScript), typeof (StoreVisibilityScript), typeof (CoinScript), typeof (PowerShotScript))
			.Len ("StoreScript.power_shot__blue", 5).Len ("StoreScript.power_shot_white", 5).Len ("StoreScript.power_shot_price", 5)
			.Under ("StoreVisibilityScript.battingPanel", "StoreVisibilityScript.trainerScreen")
			.Under ("StoreVisibilityScript.bowlingPanel", "StoreVisibilityScript.trainerScreen")
			.Off ("StoreScript.AdPopUp"),

		["Tutorial"] = () => new Scene ().Add ("TutorialScript", typeof (TutorialScript)),
		["Blank"] = () => new Scene (),
	};

	/// <summary>
	/// Scene builder that GameHost hands to Engine.SceneBuilder. It returns true when the name is
	/// registered and its objects were made, and false for any other name, with nothing built.
	/// Blank is registered empty, so loading it makes no objects yet still returns true.
	/// </summary>
	public static bool Build (string name)
	{
		// Names match exactly, case included, since the dictionary uses the default string
		// comparer.
		if (!registry.TryGetValue (name, out Func<Scene> scene)) return false;
		// Calls the factory anew, so every load, a reload of MenuScene included, makes fresh
		// objects and fills fields again. An array field with no Len entry stays empty at length
		// 0. A Len key names the owner's class, so Levels.Score sizes the Score array of every
		// Levels object the scene fills, wherever that object sits. Off hides only objects that
		// Make creates; an object reached through Same keeps its active state.
		scene ().Build ();
		return true;
	}
}
