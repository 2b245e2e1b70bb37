/*
 * Checks that the game opens on the intro scene and that starting it loads the menu scene with its
 * buttons.
 */
using Xunit;

public class StartTests
{
	[Fact]
	public void TheGameStartsAtTheTitleScreenAndOpensTheMenu ()
	{
		Play game = new Play ();
		Assert.StartsWith ("scene: IntroScene", game.Show ());
		game.Do ("click IntroScript.StartGame\nwait 1");
		string screen = game.Show ();
		Assert.StartsWith ("scene: MenuScene", screen);
		Assert.Contains ("menuGameObjectBtns", screen);
		game.NoErrors ();
	}
}
