// Stand-in for Unity's WWW and WWWForm: real HTTP through HttpClient. While the phone is online
// (GAME_SERVER_PORT set) every http(s) host the game names is mapped to the local game-server stand-in
// on 127.0.0.1; offline a request ends at once with an error. A coroutine that yields a WWW resumes on
// a later frame once the request has finished, so runs on the game clock stay repeatable.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using StandIns;

namespace UnityEngine
{
	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>> ();
		public void AddField (string fieldName, string value) { fields.Add (new KeyValuePair<string, string> (fieldName, value ?? string.Empty)); }
		public void AddField (string fieldName, int i) { AddField (fieldName, i.ToString ()); }
	}

	public class Texture : Object { public int width, height; }
	public class Texture2D : Texture { }

	public class WWW : YieldInstruction, IDisposable
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds (10) };
		readonly Task<HttpResponseMessage> request;
		byte[] body = new byte[0];
		string _error;
		bool finished;

		public string url { get; private set; }

		public WWW (string url) : this (url, (HttpContent)null) { }
		public WWW (string url, WWWForm form) : this (url, new FormUrlEncodedContent (form.fields)) { }
		public WWW (string url, byte[] postData) : this (url, new ByteArrayContent (postData)) { }

		WWW (string url, HttpContent content)
		{
			this.url = url;
			string mapped = Map (url);
			if (mapped == null) {
				_error = "Cannot resolve destination host";
				finished = true;
				return;
			}
			request = content == null ? client.GetAsync (mapped) : client.PostAsync (mapped, content);
		}

		// Keeps the path and query; the scheme and host go to the game-server stand-in.
		static string Map (string url)
		{
			if (!Settings.Online || !Uri.TryCreate (url.Trim (), UriKind.Absolute, out Uri uri) || !uri.Scheme.StartsWith ("http")) return null;
			return "http://127.0.0.1:" + Settings.ServerPort + uri.PathAndQuery;
		}

		internal void WaitDone ()
		{
			if (finished) return;
			finished = true;
			try {
				HttpResponseMessage response = request.GetAwaiter ().GetResult ();
				body = response.Content.ReadAsByteArrayAsync ().GetAwaiter ().GetResult ();
				if (!response.IsSuccessStatusCode) _error = (int)response.StatusCode + " " + response.ReasonPhrase;
			} catch (Exception e) {
				_error = e.GetBaseException ().Message;
			}
		}

		public bool isDone { get { return finished || request.IsCompleted; } }
		public string error { get { WaitDone (); return _error; } }
		public byte[] bytes { get { WaitDone (); return body; } }
		public string text { get { return System.Text.Encoding.UTF8.GetString (bytes); } }
		public string data { get { return text; } }
		public Texture2D texture { get { return new Texture2D { name = url, width = bytes.Length > 0 ? 8 : 0, height = bytes.Length > 0 ? 8 : 0 }; } }
		public void Dispose () { }

		public static string EscapeURL (string s) { return Uri.EscapeDataString (s ?? string.Empty).Replace ("%20", "+"); }
	}
}
