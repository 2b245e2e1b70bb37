// Stand-in for the game's servers: one local HTTP server for every host the code names (init config, data files, promos, feedback, contest, push registration, contest pages); every POST is kept and printed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;

namespace StandIns
{
	public static class GameServer
	{
		public class Request
		{
			public string Method, Path, Query, Body;
			public Dictionary<string, string> Form;
		}

		public static readonly List<Request> Received = new List<Request> ();
		// What the init JSON announces; tests and the host may change these.
		public static int ContestUnlockStatus = 1, ContestInfoStatus = 1;
		public static string ContestUnlockString = "The Galrotro Game-a-thon is open: bat and top the leaderboard!";
		public static string ContestInGameString = "One wicket, as many runs as you can. The best score of the day and of the contest win prizes.";
		public static string PrizePopup = string.Empty;
		// Version served in miscellaneous when above 0; Data replaces a data file's text by name.
		public static int VersionOverride;
		public static readonly Dictionary<string, string> Data = new Dictionary<string, string> ();

		const string Host = "http://s01.game-server.example";
		static readonly string[] DataNames = { "miscellaneous", "challenge_scores", "premeir_knockout_data", "tourney_scores", "dynamic_shop", "knockout_description", "player_names" };
		static readonly byte[] Png = Convert.FromBase64String ("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8BQDwAEhQGAhKmMIQAAAABJRU5ErkJggg==");
		static HttpListener listener;

		public static void Start (int port)
		{
			if (listener != null)
				return;
			listener = new HttpListener ();
			listener.Prefixes.Add ("http://127.0.0.1:" + port + "/");
			listener.Start ();
			HttpListener l = listener;
			new Thread (() => {
				while (true) {
					HttpListenerContext c;
					try { c = l.GetContext (); } catch { return; }
					try { Handle (c); } catch (Exception e) { Console.WriteLine ("[server] error: " + e.Message); }
					try { c.Response.Close (); } catch { }
				}
			}) { IsBackground = true }.Start ();
		}

		public static void Stop ()
		{
			if (listener == null)
				return;
			listener.Close ();
			listener = null;
		}

		static void Handle (HttpListenerContext c)
		{
			string path = c.Request.Url.AbsolutePath, query = c.Request.Url.Query.TrimStart ('?');
			if (c.Request.HttpMethod == "POST") {
				string body = new StreamReader (c.Request.InputStream, Encoding.UTF8).ReadToEnd ();
				Request r = new Request { Method = "POST", Path = path, Query = query, Body = body, Form = ParseForm (body) };
				lock (Received)
					Received.Add (r);
				string line = "[server] POST " + path + (query.Length > 0 ? " " + query : "") + string.Concat (r.Form.Select (f => " " + f.Key + "=" + f.Value));
				Console.WriteLine (line.Replace ('\r', ' ').Replace ('\n', ' '));
				Send (c, "application/json", "{\"status\":\"ok\"}");
			} else if (path == "/games/init" && Settings.InitReply != null) {
				// The init reply as the server gives it that day: the file's text, or 503 without the file.
				if (File.Exists (Settings.InitReply))
					Send (c, "application/json", File.ReadAllText (Settings.InitReply));
				else
					c.Response.StatusCode = 503;
			} else if (path == "/games/init") {
				Send (c, "application/json", InitJson ());
			} else if (path.StartsWith ("/data/") && DataNames.Contains (path.Substring (6))) {
				Send (c, "application/json", DataText (path.Substring (6)));
			} else if (path.StartsWith ("/promo/")) {
				c.Response.ContentType = "image/png";
				c.Response.OutputStream.Write (Png, 0, Png.Length);
			} else if (path == "/contesting/galrotro") {
				string rows;
				lock (Received)
					rows = string.Concat (Received.Where (r => r.Path == "/submit" && r.Form.GetValueOrDefault ("contestMode") == "submit")
						.OrderByDescending (r => int.TryParse (r.Form.GetValueOrDefault ("score"), out int s) ? s : 0)
						.Select (r => "<li>" + WebUtility.HtmlEncode (r.Form.GetValueOrDefault ("googleName")) + " " + r.Form.GetValueOrDefault ("score") + "</li>"));
				Send (c, "text/html", "<html><body><h1>Contest leaderboard</h1><ol>" + rows + "</ol></body></html>");
			} else if (path == "/galrotro_rules.php") {
				Send (c, "text/html", "<html><body><h1>Contest rules</h1><p>" + WebUtility.HtmlEncode (ContestInGameString) + "</p></body></html>");
			} else if (path == "/galrotro/ig_landscape.html") {
				Send (c, "text/html", "<html><body><h1>How to play</h1><p>Sign in, bat until you are out, and your score goes on the leaderboard.</p></body></html>");
			} else {
				c.Response.StatusCode = 404;
			}
		}

		static void Send (HttpListenerContext c, string type, string text)
		{
			byte[] bytes = Encoding.UTF8.GetBytes (text);
			c.Response.ContentType = type + "; charset=utf-8";
			c.Response.OutputStream.Write (bytes, 0, bytes.Length);
		}

		static string DataText (string name)
		{
			string text;
			if (!Data.TryGetValue (name, out text))
				text = File.ReadAllText (Path.Combine (AppContext.BaseDirectory, "Resources", name + ".json"));
			if (name == "miscellaneous" && VersionOverride > 0) {
				JsonNode n = JsonNode.Parse (text);
				n ["Version"] = VersionOverride;
				text = n.ToJsonString ();
			}
			return text;
		}

		static string InitJson ()
		{
			Dictionary<string, object> extras = DataNames.ToDictionary (n => n, n => (object)(Host + "/data/" + n));
			extras ["tour_freq"] = 2;
			extras ["super_ovr_freq"] = 2;
			extras ["galrotro_unlock_status"] = ContestUnlockStatus;
			extras ["voda_info_status"] = ContestInfoStatus;
			extras ["galrotro_unlock_string"] = ContestUnlockString;
			extras ["galrotro_ingame_string"] = ContestInGameString;
			string[] slots = { "one", "two", "three", "four" };
			Dictionary<string, object> more = new Dictionary<string, object> ();
			for (int i = 0; i < 4; i++)
				more [slots [i]] = new Dictionary<string, string> { { "image_url", Host + "/promo/" + (i + 1) + ".png" }, { "click_url", "http://www.moregames.example/also-play/" + (i + 1) } };
			return JsonSerializer.Serialize (new Dictionary<string, object> { { "result", new Dictionary<string, object> {
				{ "interstitial_timer", 30 }, { "prizes", new Dictionary<string, string> { { "prize_popup", PrizePopup } } },
				{ "extras", extras }, { "more_games", more } } } });
		}

		// The engine's WWWForm posts urlencoded "a=1&b=2"; the push registration posts its query string
		// (a leading '?' is skipped).
		static Dictionary<string, string> ParseForm (string body)
		{
			Dictionary<string, string> form = new Dictionary<string, string> ();
			foreach (string pair in body.TrimStart ('?').Split ('&', StringSplitOptions.RemoveEmptyEntries)) {
				int e = pair.IndexOf ('=');
				form [WebUtility.UrlDecode (e < 0 ? pair : pair.Substring (0, e))] = e < 0 ? "" : WebUtility.UrlDecode (pair.Substring (e + 1));
			}
			return form;
		}
	}
}
