/*
 * Launches the game, runs each console line as a command until input ends or a quit is requested,
 * then saves PlayerPrefs.
 */
using System;

public static class Program
{
	public static void Main ()
	{
		GameHost.Launch ();
		string line;
		while (!UnityEngine.Engine.QuitRequested && (line = Console.ReadLine ()) != null) {
			Console.WriteLine ("> " + line);
			string output = GameHost.Execute (line);
			if (output.Length > 0) Console.WriteLine (output);
		}
		UnityEngine.PlayerPrefs.Save ();
		StandIns.GameServer.Stop ();
	}
}
