using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// A game launched through the host on a fresh device (its own PlayerPrefs file), offline or online
// against the game-server stand-in; commands are the host's typed commands.
public class Play
{
	static int port;

	public Play (bool online = false)
	{
		StandIns.Settings.PrefsFile = Path.Combine (Path.GetTempPath (), "prefs-" + Guid.NewGuid () + ".json");
		if (online && port == 0) {
			TcpListener probe = new TcpListener (IPAddress.Loopback, 0);
			probe.Start ();
			port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop ();
		}
		StandIns.Settings.ServerPort = online ? port : 0;
		Debug.Errors.Clear ();
		GameHost.Launch ();
	}

	// Runs the commands, one a line, and returns what they printed.
	public string Do (string commands)
	{
		return string.Join ("\n", commands.Split ('\n').Select (GameHost.Execute).Where (o => o.Length > 0));
	}

	public string Show () { return GameHost.Show (); }

	// The app is closed and started again on the same device.
	public void Restart ()
	{
		PlayerPrefs.Save ();
		GameHost.Launch ();
	}

	public void NoErrors () { Assert.Empty (Debug.Errors); }

	// The first live component of a type in the loaded scenes.
	public static T Find<T> () { return Engine.Objects.SelectMany (o => o.GetComponents<T> ()).First (); }

	// Legal balls as MatchManager's ball events: a number is a shot for those runs, "." a ball with no
	// shot, "W" a wicket; each waits out the delayed score.
	public static string Balls (params string[] balls)
	{
		return string.Join ("\n", balls.Select (b => (b == "." ? "" : b == "W" ? "click MatchManager.Out\n" : "click MatchManager.SetScore " + b + "\n") +
			"click MatchManager.updateOvers\nwait 3"));
	}
}
