// Stand-in for the UniWebView plug-in: a web view component that fetches its url through UnityEngine.WWW
// (the same host mapping as the game; offline it errors) and prints the page. ClickLink(link) is the
// page's link for the host and tests: a "uniwebview://<path>?<args>" link reaches OnReceivedMessage,
// any other link is loaded.
using System;
using System.Collections.Generic;
using UnityEngine;
using StandIns;

public class UniWebViewEdgeInsets
{
	public int top, left, bottom, right;
	public UniWebViewEdgeInsets (int top, int left, int bottom, int right) { this.top = top; this.left = left; this.bottom = bottom; this.right = right; }
}

public class UniWebViewMessage
{
	public string rawMessage, scheme, path;
	public Dictionary<string, string> args = new Dictionary<string, string> ();

	public UniWebViewMessage (string raw)
	{
		rawMessage = raw;
		int s = raw.IndexOf ("://", StringComparison.Ordinal);
		scheme = raw.Substring (0, s);
		string[] rest = raw.Substring (s + 3).Split ('?', 2);
		path = Uri.UnescapeDataString (rest [0]);
		if (rest.Length > 1)
			foreach (string pair in rest [1].Split ('&')) {
				string[] kv = pair.Split ('=', 2);
				args [Uri.UnescapeDataString (kv [0])] = kv.Length > 1 ? Uri.UnescapeDataString (kv [1]) : string.Empty;
			}
	}
}

public static class UniWebViewHelper
{
	public static int screenHeight { get { return Settings.ScreenHeight; } }
	public static int screenWidth { get { return Settings.ScreenWidth; } }
}

public class UniWebView : MonoBehaviour
{
	public string url;
	public UniWebViewEdgeInsets insets = new UniWebViewEdgeInsets (0, 0, 0, 0);
	public bool backButtonEnable = true;
	public string currentUrl = string.Empty, text;
	public bool shown;

	public event Action<UniWebView, UniWebViewMessage> OnReceivedMessage;
	public event Func<UniWebView, bool> OnWebViewShouldClose;
	public event Action<UniWebView, int> OnReceivedKeyCode;

	public void Load ()
	{
		// The native view loads on its own, whether or not its GameObject is shown.
		currentUrl = url;
		WWW www = new WWW (url);
		text = www.error == null ? www.text : null;
		Debug.Log ("[web view] " + url + (www.error == null ? ":\n" + www.text : " failed: " + www.error));
	}

	public void Show () { shown = true; Debug.Log ("[web view] shown: " + currentUrl); }

	public void Hide () { shown = false; Debug.Log ("[web view] hidden"); }

	public void ClickLink (string link)
	{
		Debug.Log ("[web view] link: " + link);
		if (link.StartsWith ("uniwebview://", StringComparison.Ordinal))
			OnReceivedMessage?.Invoke (this, new UniWebViewMessage (link));
		else {
			url = link;
			Load ();
		}
	}
}
