// Stand-in for Prime31's shared plug-in code: Utils.logObject prints an object (a list item by item), and
// the native side's answers reach the game on a later frame through a "Prime31" manager object, as on a
// phone, where the game subscribes to a plug-in's events right after the call that asks.
using System;
using System.Collections;
using UnityEngine;

namespace Prime31
{
	public static class Utils
	{
		public static void logObject (object obj)
		{
			if (obj is IEnumerable list && !(obj is string))
				foreach (object item in list) Debug.Log (item);
			else
				Debug.Log (obj);
		}
	}

	class NativeAnswers : MonoBehaviour
	{
		static NativeAnswers inst;

		internal static void Later (Action answer)
		{
			if (inst == null) {
				GameObject go = new GameObject ("Prime31");
				DontDestroyOnLoad (go);
				inst = go.AddComponent<NativeAnswers> ();
			}
			inst.StartCoroutine (Run (answer));
		}

		static IEnumerator Run (Action answer)
		{
			yield return null;
			answer ();
		}
	}
}
