// The device's settings for the stand-ins, from environment variables (see README): where PlayerPrefs
// live, the game server's port (set = online) and its init reply, the screen, the Play Games account
// and the e-mail.
using System;

namespace StandIns
{
	public static class Settings
	{
		static string Env (string name) { return Environment.GetEnvironmentVariable (name); }

		public static string PrefsFile = Env ("GAME_PREFS") ?? "playerprefs.json";
		public static int ServerPort = int.TryParse (Env ("GAME_SERVER_PORT"), out int p) ? p : 0;
		public static bool Online { get { return ServerPort > 0; } }
		public static string InitReply = Env ("GAME_SERVER_INIT");
		public static int ScreenWidth = Dim (0, 1920), ScreenHeight = Dim (1, 1080);
		public static float Dpi = float.TryParse (Env ("DEVICE_DPI"), out float d) ? d : 480f;
		public static string PlayerId = Env ("PLAYER_ID"), PlayerName = Env ("PLAYER_NAME");
		public static string AccountEmail = Env ("ACCOUNT_EMAIL") ?? string.Empty;

		static int Dim (int i, int fallback)
		{
			string[] parts = (Env ("DEVICE_SCREEN") ?? string.Empty).Split ('x');
			return parts.Length == 2 && int.TryParse (parts [i], out int v) ? v : fallback;
		}
	}
}
