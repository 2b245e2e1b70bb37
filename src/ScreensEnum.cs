/// <summary>
/// Names the game's menu and match screens; None is first, so it is the enum's default value.
/// </summary>
public enum ScreensEnum {
	None,
	IntroScreen,
	ModeSelectionScreen,
	TournamentSelectionScreen,
	PlayerSelectionScreen,
	OpponentSelectionScreen,
	PreMatchSelectionScreen,
	BookieScreen,
	CareerScreen,
	NetPracticeScreen,
	GalrotroContestScreen,
	SettingsScreen,
	WinScreen,
	LoseScreen,
	MatchScreen
}
