// Stand-in for Unity's object model: Object (== null once destroyed), GameObject, Component, Transform,
// Behaviour and MonoBehaviour with the lifecycle the engine runs (see Engine.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string _name;
		internal bool destroyed;

		public virtual string name { get { return _name; } set { _name = value; } }

		static bool Dead (Object o) { return ReferenceEquals (o, null) || o.destroyed; }
		public static bool operator == (Object a, Object b) { return Dead (a) || Dead (b) ? Dead (a) && Dead (b) : ReferenceEquals (a, b); }
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public static implicit operator bool (Object o) { return !Dead (o); }
		public override bool Equals (object o) { return o is Object other ? this == other : o == null && destroyed; }
		public override int GetHashCode () { return base.GetHashCode (); }
		public override string ToString () { return name + " (" + GetType ().Name + ")"; }

		public static void Destroy (Object o) { Engine.Destroy (o); }
		public static void DontDestroyOnLoad (Object o)
		{
			GameObject go = o as GameObject ?? (o as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.keep = true;
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool activeSelfValue = true, keep, awoken;
		public string tag = "Untagged";

		public GameObject () : this ("New Game Object") { }
		public GameObject (string name)
		{
			this.name = name;
			// The first component of every new object is a RectTransform, where Unity's new
			// GameObject gets a plain Transform; transform casts components[0], so it has to stay
			// first.
			Attach (new RectTransform ());
			Engine.objects.Add (this);
		}

		public Transform transform { get { return (Transform)components [0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeSelfValue; } }
		public bool activeInHierarchy { get { return !destroyed && activeSelfValue && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		Component Attach (Component c)
		{
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof (T)); }
		public Component AddComponent (Type type)
		{
			Component c = Attach ((Component)Activator.CreateInstance (type));
			Engine.Added (c);
			return c;
		}

		public T GetComponent<T> () { return (T)(object)GetComponent (typeof (T)); }
		public Component GetComponent (Type type) { return components.FirstOrDefault (c => !c.destroyed && type.IsInstanceOfType (c)); }
		public T[] GetComponents<T> () { return components.Where (c => !c.destroyed).OfType<T> ().ToArray (); }

		public void SetActive (bool value)
		{
			if (value == activeSelfValue) return;
			bool was = activeInHierarchy;
			activeSelfValue = value;
			if (was != activeInHierarchy) Engine.ActiveChanged (this, !was);
		}

		public static GameObject Find (string name)
		{
			// Only an exact name among active objects matches here; Unity's Find also accepts a
			// slash-separated hierarchy path.
			return Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}

		public void SendMessage (string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour> ().ToList ()) {
				MethodInfo m = Engine.FindMethod (b.GetType (), methodName);
				if (m == null) continue;
				received = true;
				Engine.Call (b, m, m.GetParameters ().Length == 0 ? null : new[] { value });
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError ("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
		public Component GetComponent (Type type) { return gameObject.GetComponent (type); }
		public void SendMessage (string methodName, object value = null) { gameObject.SendMessage (methodName, value); }
	}

	public class Transform : Component, IEnumerable
	{
		Transform _parent;
		internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition, localScale = Vector3.one;

		public Transform parent { get { return _parent; } set { SetParent (value); } }
		public Transform root { get { return _parent == null ? this : _parent.root; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children [index]; }
		public IEnumerator GetEnumerator () { return children.ToList ().GetEnumerator (); }

		/// <summary>
		/// worldPositionStays is ignored and localPosition is kept as it was, which Unity does only
		/// for false; Unity's default is true, and then it recomputes the local position so the
		/// world position stays put.
		/// </summary>
		public void SetParent (Transform p, bool worldPositionStays = false)
		{
			bool was = gameObject.activeInHierarchy;
			_parent?.children.Remove (this);
			_parent = p;
			p?.children.Add (this);
			if (was != gameObject.activeInHierarchy) Engine.ActiveChanged (gameObject, !was);
		}
	}

	public class Behaviour : Component
	{
		bool _enabled = true;
		public bool isActiveAndEnabled { get { return _enabled && gameObject.activeInHierarchy; } }
		public bool enabled
		{
			get { return _enabled; }
			set {
				if (_enabled == value) return;
				_enabled = value;
				if (this is MonoBehaviour mb && gameObject.activeInHierarchy && mb.awoken)
					Engine.Message (mb, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine (IEnumerator routine) { return Engine.StartCoroutine (this, routine); }
		public Coroutine StartCoroutine (string methodName) { return StartCoroutine (methodName, null); }
		public Coroutine StartCoroutine (string methodName, object value)
		{
			MethodInfo m = Engine.FindMethod (GetType (), methodName);
			if (m == null || m.ReturnType != typeof (IEnumerator)) {
				Debug.LogError ("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			return StartCoroutine ((IEnumerator)m.Invoke (this, m.GetParameters ().Length == 0 ? null : new[] { value }));
		}
		public void StopAllCoroutines () { Engine.StopCoroutines (this); }
		public void Invoke (string methodName, float time) { Engine.Invoke (this, methodName, time); }
		public static void print (object message) { Debug.Log (message); }
	}
}
