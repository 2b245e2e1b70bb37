// Stand-in for Google Play Games: Activate makes it the Social platform; Authenticate signs in the
// device's player (StandIns.Settings.PlayerId / PlayerName; none set = sign-in fails); reported scores
// (best per player) and achievements are kept per player id in memory (PlayGamesPlatform.Scores(board)
// for tests); the leaderboard and achievement screens print what is kept.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using StandIns;

namespace GooglePlayGames.BasicApi
{
	public class PlayGamesClientConfiguration
	{
		public class Builder
		{
			public PlayGamesClientConfiguration Build () { return new PlayGamesClientConfiguration (); }
		}
	}
}

namespace GooglePlayGames
{
	using GooglePlayGames.BasicApi;

	public class PlayGamesLocalUser : ILocalUser
	{
		public bool authenticated { get; internal set; }
		public string id { get; internal set; } = string.Empty;
		public string userName { get; internal set; } = string.Empty;

		public void Authenticate (Action<bool> callback)
		{
			if (string.IsNullOrEmpty (Settings.PlayerId)) {
				Debug.Log ("[play games] sign-in failed: no account on this device");
				callback (false);
				return;
			}
			authenticated = true;
			id = Settings.PlayerId;
			userName = Settings.PlayerName ?? Settings.PlayerId;
			Debug.Log ("[play games] signed in: " + userName + " (" + id + ")");
			callback (true);
		}
	}

	public class PlayGamesPlatform : ISocialPlatform
	{
		public static bool DebugLogEnabled;
		static PlayGamesPlatform inst;
		static readonly Dictionary<string, Dictionary<string, long>> boards = new Dictionary<string, Dictionary<string, long>> ();
		static readonly Dictionary<string, Dictionary<string, double>> achievements = new Dictionary<string, Dictionary<string, double>> ();
		readonly PlayGamesLocalUser user = new PlayGamesLocalUser ();

		public static PlayGamesPlatform Instance { get { return inst ??= new PlayGamesPlatform (); } }

		public static PlayGamesPlatform Activate ()
		{
			Social.Active = Instance;
			return Instance;
		}

		/// <summary>
		/// The configuration is ignored and only a line is printed, whereas the real plug-in sets
		/// up its client from it.
		/// </summary>
		public static void InitializeInstance (PlayGamesClientConfiguration config) { Debug.Log ("[play games] initialized"); }

		// A leaderboard's kept scores: player id -> best score.
		public static Dictionary<string, long> Scores (string board)
		{
			return boards.TryGetValue (board, out var s) ? s : new Dictionary<string, long> ();
		}

		// A player's kept achievements: achievement id -> progress.
		public static Dictionary<string, double> Achievements (string playerId)
		{
			return achievements.TryGetValue (playerId, out var a) ? a : new Dictionary<string, double> ();
		}

		public ILocalUser localUser { get { return user; } }

		public void ReportScore (long score, string board, Action<bool> callback)
		{
			if (!user.authenticated) { callback (false); return; }
			if (!boards.ContainsKey (board)) boards [board] = new Dictionary<string, long> ();
			Dictionary<string, long> s = boards [board];
			// The higher of the new and kept score is kept, so a lower report still answers true;
			// scores live only in this process's memory rather than on Play Games services.
			s [user.id] = Math.Max (score, s.TryGetValue (user.id, out long old) ? old : long.MinValue);
			Debug.Log ("[play games] score " + score + " on " + board + " for " + user.id);
			callback (true);
		}

		public void ReportProgress (string achievementID, double progress, Action<bool> callback)
		{
			if (!user.authenticated) { callback (false); return; }
			if (!achievements.ContainsKey (user.id)) achievements [user.id] = new Dictionary<string, double> ();
			Dictionary<string, double> a = achievements [user.id];
			a [achievementID] = Math.Max (progress, a.TryGetValue (achievementID, out double old) ? old : 0);
			Debug.Log ("[play games] achievement " + achievementID + " at " + progress + "% for " + user.id);
			callback (true);
		}

		/// <summary>
		/// This prints every kept board's scores, highest first, instead of opening the Play Games
		/// leaderboard screen as the real plug-in does.
		/// </summary>
		public void ShowLeaderboardUI ()
		{
			Debug.Log ("[play games] leaderboards:");
			foreach (var b in boards)
				foreach (var s in b.Value.OrderByDescending (s => s.Value))
					Debug.Log ("  " + b.Key + ": " + s.Key + " " + s.Value);
		}

		public void ShowAchievementsUI ()
		{
			Debug.Log ("[play games] achievements of " + (user.authenticated ? user.id : "nobody (not signed in)") + ":");
			foreach (var a in Achievements (user.id))
				Debug.Log ("  " + a.Key + " " + a.Value + "%");
		}

		public void SignOut ()
		{
			user.authenticated = false;
			user.id = user.userName = string.Empty;
			Debug.Log ("[play games] signed out");
		}
	}
}
