// Stand-in for Unity's Social API (UnityEngine.SocialPlatforms): every call is handed to the active
// platform, which Social.Active holds (Play Games sets itself there when activated). Without one, the
// local user can't sign in and reports fail.
using System;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		string id { get; }
		string userName { get; }
		void Authenticate (Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportScore (long score, string board, Action<bool> callback);
		void ReportProgress (string achievementID, double progress, Action<bool> callback);
		void ShowLeaderboardUI ();
		void ShowAchievementsUI ();
	}

	class NoPlatform : ISocialPlatform, ILocalUser
	{
		public ILocalUser localUser { get { return this; } }
		public bool authenticated { get { return false; } }
		public string id { get { return string.Empty; } }
		public string userName { get { return string.Empty; } }
		/// <summary>
		/// Sign-in always reports false here, while Unity's default local platform signs the local
		/// user in and reports true.
		/// </summary>
		public void Authenticate (Action<bool> callback) { callback (false); }
		public void ReportScore (long score, string board, Action<bool> callback) { callback (false); }
		public void ReportProgress (string achievementID, double progress, Action<bool> callback) { callback (false); }
		public void ShowLeaderboardUI () { Debug.Log ("Social: no platform to show leaderboards"); }
		public void ShowAchievementsUI () { Debug.Log ("Social: no platform to show achievements"); }
	}
}

namespace UnityEngine.SocialPlatforms.GameCenter { public static class GameCenterPlatform { } }

namespace UnityEngine
{
	using UnityEngine.SocialPlatforms;

	public static class Social
	{
		public static ISocialPlatform Active = new NoPlatform ();
		public static ILocalUser localUser { get { return Active.localUser; } }
		public static void ReportScore (long score, string board, Action<bool> callback) { Active.ReportScore (score, board, callback); }
		public static void ReportProgress (string achievementID, double progress, Action<bool> callback) { Active.ReportProgress (achievementID, progress, callback); }
		public static void ShowLeaderboardUI () { Active.ShowLeaderboardUI (); }
		public static void ShowAchievementsUI () { Active.ShowAchievementsUI (); }
	}
}
