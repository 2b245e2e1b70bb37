// Stand-in for the Unity player loop: scene loading (scenes are built by the host's registry), the
// lifecycle (Awake, OnEnable, Start, Update, OnDisable, OnDestroy), coroutines, Invoke, deferred Destroy
// and the frame clock. One frame advances the game clock by Engine.FrameTime scaled by Time.timeScale.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class YieldInstruction { }
	public class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds (float seconds) { this.seconds = seconds; } }
	public class WaitForEndOfFrame : YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object waitingOn;
		internal int waitFrame;
		internal float resumeAt;
		internal bool done, stopped;
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
	}

	public static class Engine
	{
		public const float FrameTime = 1f / 60f;
		// The host's scene registry: builds the named scene's objects, returns false for an unknown scene.
		public static Func<string, bool> SceneBuilder;
		public static string SceneName = string.Empty;
		public static bool QuitRequested;

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly List<Coroutine> routines = new List<Coroutine> ();
		static readonly List<(MonoBehaviour owner, string method, float at)> invokes = new List<(MonoBehaviour, string, float)> ();
		static readonly List<Object> toDestroy = new List<Object> ();
		static readonly List<(string name, bool additive, AsyncOperation op)> loads = new List<(string, bool, AsyncOperation)> ();
		static bool building;

		public static IEnumerable<GameObject> Objects { get { return objects.Where (o => !o.destroyed); } }

		public static void Reset ()
		{
			foreach (GameObject o in objects) o.destroyed = true;
			objects.Clear (); routines.Clear (); invokes.Clear (); toDestroy.Clear (); loads.Clear ();
			SceneName = string.Empty;
			QuitRequested = false;
			Time.Reset ();
			Input.EndFrame ();
		}

		// ---- scenes ----
		internal static AsyncOperation QueueLoad (string name, bool additive)
		{
			AsyncOperation op = new AsyncOperation ();
			loads.Add ((name, additive, op));
			return op;
		}

		public static void ProcessLoads ()
		{
			while (loads.Count > 0) {
				var load = loads [0];
				loads.RemoveAt (0);
				LoadScene (load.name, load.additive);
				load.op.isDone = true;
			}
		}

		public static void LoadScene (string name, bool additive = false)
		{
			if (!additive)
				foreach (GameObject o in objects.Where (o => o.transform.parent == null && !o.keep).ToList ())
					DestroyNow (o);
			int first = objects.Count;
			building = true;
			bool known;
			try { known = SceneBuilder != null && SceneBuilder (name); } finally { building = false; }
			if (!known) {
				Debug.LogError ("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
				return;
			}
			if (!additive) SceneName = name;
			Debug.Log ("[engine] scene loaded: " + name + (additive ? " (additive)" : string.Empty));
			foreach (GameObject o in objects.Skip (first).ToList ())
				if (o.activeInHierarchy) Wake (o);
		}

		// ---- lifecycle ----
		static void Wake (GameObject o)
		{
			o.awoken = true;
			foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour> ().ToList ()) {
				if (b.destroyed || !o.activeInHierarchy) continue;
				if (!b.awoken) { b.awoken = true; Message (b, "Awake"); }
				if (b.enabled && !b.destroyed && o.activeInHierarchy) Message (b, "OnEnable");
			}
		}

		internal static void Added (Component c)
		{
			if (building || !(c is MonoBehaviour b) || !c.gameObject.activeInHierarchy) return;
			b.awoken = true;
			Message (b, "Awake");
			if (b.enabled && !b.destroyed) Message (b, "OnEnable");
		}

		static IEnumerable<GameObject> Subtree (GameObject o)
		{
			yield return o;
			foreach (Transform child in o.transform)
				foreach (GameObject d in Subtree (child.gameObject)) yield return d;
		}

		internal static void ActiveChanged (GameObject o, bool nowActive)
		{
			if (building) return;
			foreach (GameObject d in Subtree (o).ToList ()) {
				if (nowActive) {
					if (d.activeInHierarchy) Wake (d);
				} else if (ActiveBelow (d, o)) {
					foreach (MonoBehaviour b in d.components.OfType<MonoBehaviour> ().ToList ()) {
						if (b.awoken && b.enabled) Message (b, "OnDisable");
						StopCoroutines (b);
					}
				}
			}
		}

		static bool ActiveBelow (GameObject d, GameObject top)
		{
			for (GameObject g = d; g != top; g = g.transform.parent.gameObject)
				if (!g.activeSelf) return false;
			return true;
		}

		internal static void Destroy (Object o)
		{
			if (!ReferenceEquals (o, null) && !toDestroy.Contains (o)) toDestroy.Add (o);
		}

		public static void ProcessDestroys ()
		{
			while (toDestroy.Count > 0) {
				Object o = toDestroy [0];
				toDestroy.RemoveAt (0);
				DestroyNow (o);
			}
		}

		static void DestroyNow (Object o)
		{
			if (o.destroyed) return;
			if (o is GameObject go) {
				foreach (GameObject d in Subtree (go).ToList ()) {
					foreach (Component c in d.components.ToList ()) DestroyComponent (c);
					d.destroyed = true;
					objects.Remove (d);
				}
				go.transform.SetParent (null);
			} else if (o is Component c) {
				DestroyComponent (c);
				c.gameObject.components.Remove (c);
			} else o.destroyed = true;
		}

		static void DestroyComponent (Component c)
		{
			if (c is MonoBehaviour b) {
				if (b.awoken && b.enabled && b.gameObject.activeInHierarchy) Message (b, "OnDisable");
				if (b.awoken) Message (b, "OnDestroy");
				StopCoroutines (b);
			}
			c.destroyed = true;
		}

		static IEnumerable<MonoBehaviour> Behaviours ()
		{
			return objects.ToList ().SelectMany (o => o.components.OfType<MonoBehaviour> ().ToList ());
		}

		// Sends an application event (OnApplicationPause, OnApplicationFocus) to every live script.
		public static void Broadcast (string method, bool value)
		{
			foreach (MonoBehaviour b in Behaviours ())
				if (!b.destroyed && b.awoken) {
					MethodInfo m = FindMethod (b.GetType (), method);
					if (m != null) Call (b, m, new object[] { value });
				}
		}

		// ---- the frame ----
		public static void Frame ()
		{
			Time.Advance (FrameTime);
			foreach (MonoBehaviour b in Behaviours ())
				if (!b.destroyed && !b.started && b.awoken && b.isActiveAndEnabled) {
					b.started = true;
					Message (b, "Start");
				}
			foreach (MonoBehaviour b in Behaviours ())
				if (!b.destroyed && b.started && b.isActiveAndEnabled) Message (b, "Update");
			foreach (var inv in invokes.Where (i => Time.time >= i.at).ToList ()) {
				invokes.Remove (inv);
				if (inv.owner) {
					MethodInfo m = FindMethod (inv.owner.GetType (), inv.method);
					// A name with no matching method is skipped in silence, while Unity logs an
					// error that the method couldn't be called.
					if (m != null) Call (inv.owner, m, null);
				}
			}
			StepRoutines (false);
			StepRoutines (true);
			ProcessDestroys ();
			ProcessLoads ();
			Input.EndFrame ();
		}

		public static void Run (float seconds)
		{
			for (int i = (int)Math.Round (seconds / FrameTime); i > 0 && !QuitRequested; i--) Frame ();
		}

		// ---- coroutines ----
		internal static Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null) return null;
			if (!owner.gameObject.activeInHierarchy) {
				Debug.LogError ("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine { owner = owner, routine = routine };
			routines.Add (c);
			Step (c);
			return c;
		}

		internal static void StopCoroutines (MonoBehaviour owner)
		{
			foreach (Coroutine c in routines.Where (c => c.owner == (object)owner)) c.stopped = true;
		}

		static void Step (Coroutine c)
		{
			object current;
			try {
				if (!c.routine.MoveNext ()) { c.done = true; return; }
				current = c.routine.Current;
			} catch (Exception e) {
				Debug.LogException (e);
				c.done = true;
				return;
			}
			c.waitFrame = Time.frameCount;
			if (current is IEnumerator nested) current = StartCoroutine (c.owner, nested);
			if (current is WaitForSeconds w) c.resumeAt = Time.time + w.seconds;
			c.waitingOn = current;
		}

		static bool Ready (Coroutine c, bool endOfFrame)
		{
			object w = c.waitingOn;
			if (w is WaitForEndOfFrame) return endOfFrame && c.waitFrame <= Time.frameCount;
			if (endOfFrame || c.waitFrame >= Time.frameCount) return false;
			if (w is WaitForSeconds) return Time.time >= c.resumeAt;
			// Ready blocks the frame here until the HTTP request has finished and then reports
			// ready, so the coroutine resumes on the first later frame that reaches this check;
			// Unity's WWW never stops the frame and the coroutine keeps waiting across frames
			// until the request is done.
			if (w is WWW www) { www.WaitDone (); return true; }
			if (w is AsyncOperation op) return op.isDone;
			if (w is Coroutine child) return child.done || child.stopped;
			return true;
		}

		static void StepRoutines (bool endOfFrame)
		{
			for (int pass = 0; pass < 100; pass++) {
				routines.RemoveAll (c => c.done || c.stopped || !c.owner);
				List<Coroutine> ready = routines.Where (c => Ready (c, endOfFrame)).ToList ();
				if (ready.Count == 0) return;
				foreach (Coroutine c in ready)
					if (!c.done && !c.stopped && c.owner) Step (c);
			}
		}

		internal static void Invoke (MonoBehaviour owner, string method, float delay) { invokes.Add ((owner, method, Time.time + delay)); }

		// ---- reflection helpers ----
		internal static MethodInfo FindMethod (Type t, string name)
		{
			for (; t != null; t = t.BaseType) {
				MethodInfo m = t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault (x => x.Name == name && x.GetParameters ().Length <= 1);
				if (m != null) return m;
			}
			return null;
		}

		internal static void Message (MonoBehaviour b, string name)
		{
			MethodInfo m = FindMethod (b.GetType (), name);
			// A lifecycle method that takes a parameter is skipped without a word, while Unity
			// reports a script error that the method can't take parameters.
			if (m != null && m.GetParameters ().Length == 0) Call (b, m, null);
		}

		public static object Call (MonoBehaviour b, MethodInfo m, object[] args)
		{
			try {
				object result = m.Invoke (b, args);
				if (result is IEnumerator e) b.StartCoroutine (e);
				return result;
			} catch (TargetInvocationException e) {
				Debug.LogException (e.InnerException);
			}
			return null;
		}
	}
}
