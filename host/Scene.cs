// A scene as the registry describes it: named root GameObjects with the game's components, and what the
// scene file would hold in inspector fields. Unset reference fields are filled so: a blank
// object named after the field (a child of the component's object unless Under says otherwise), the
// scene's instance for a field typed as a script, and arrays of the length Len gives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Scene
{
	readonly List<(string name, string parent, Type[] types)> roots = new List<(string, string, Type[])> ();
	readonly Dictionary<string, List<Type>> on = new Dictionary<string, List<Type>> ();
	readonly Dictionary<string, int> lengths = new Dictionary<string, int> ();
	readonly Dictionary<string, string> under = new Dictionary<string, string> (), same = new Dictionary<string, string> ();
	readonly HashSet<string> off = new HashSet<string> ();
	readonly Dictionary<string, Action<Component>> set = new Dictionary<string, Action<Component>> ();
	List<Component> built;

	// A named object (under another field's object when parentField is given) holding these components.
	public Scene Add (string name, params Type[] types) { roots.Add ((name, null, types)); return this; }
	public Scene AddUnder (string parentField, string name, params Type[] types) { roots.Add ((name, parentField, types)); return this; }
	// Components that sit on the object filling "Class.field".
	public Scene On (string field, params Type[] types)
	{
		if (!on.ContainsKey (field)) on [field] = new List<Type> ();
		on [field].AddRange (types);
		return this;
	}
	public Scene Len (string field, int length) { lengths [field] = length; return this; }
	public Scene Off (params string[] fields) { off.UnionWith (fields); return this; }
	// The object for "Class.field" (or every field of "Class.*") is a child of another field's object.
	public Scene Under (string field, string parentField) { under [field] = parentField; return this; }
	public Scene Same (string field, string otherField) { same [field] = otherField; return this; }
	public Scene Set<T> (Action<T> setter) where T : Component { set [typeof (T).Name] = c => setter ((T)c); return this; }

	public void Build ()
	{
		built = new List<Component> ();
		var pending = new List<(string name, string parent, Type[] types)> (roots);
		while (pending.Count > 0) {
			var root = pending.First (r => r.parent == null || Resolve (r.parent) != null);
			pending.Remove (root);
			GameObject go = new GameObject (root.name);
			if (root.parent != null) go.transform.SetParent (Transform (Resolve (root.parent)));
			foreach (Type t in root.types) Attach (go, t);
		}
		for (int i = 0; i < built.Count; i++) Fill (built [i]);
		foreach (Component c in built)
			if (set.TryGetValue (c.GetType ().Name, out var setter)) setter (c);
	}

	Component Attach (GameObject go, Type t)
	{
		Component c = go.AddComponent (t);
		built.Add (c);
		return c;
	}

	static IEnumerable<FieldInfo> Fields (Type t)
	{
		for (; t != null && t.Assembly != typeof (MonoBehaviour).Assembly; t = t.BaseType)
			foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
				yield return f;
	}

	void Fill (Component c)
	{
		foreach (FieldInfo f in Fields (c.GetType ())) FillField (c, f);
	}

	object FillField (object owner, FieldInfo f)
	{
		object value = f.GetValue (owner);
		string key = owner.GetType ().Name + "." + f.Name;
		if (value is UnityEngine.Object o ? o : value is Array a ? a.Length > 0 || !lengths.ContainsKey (key) : value != null) return value;
		if (same.TryGetValue (key, out string other)) value = Convert (Resolve (other), f.FieldType);
		else if (f.FieldType.IsArray) {
			Type element = f.FieldType.GetElementType ();
			Array array = Array.CreateInstance (element, lengths.TryGetValue (key, out int n) ? n : 0);
			for (int i = 0; i < array.Length; i++) array.SetValue (Make (owner, key, f.Name + "[" + i + "]", element), i);
			value = array;
		} else value = Make (owner, key, f.Name, f.FieldType);
		if (value != null) f.SetValue (owner, value);
		return value;
	}

	object Make (object owner, string key, string name, Type type)
	{
		if (typeof (MonoBehaviour).IsAssignableFrom (type))
			return built.FirstOrDefault (type.IsInstanceOfType);
		if (type == typeof (GameObject) || typeof (Component).IsAssignableFrom (type)) {
			GameObject go = new GameObject (name);
			Transform parent = under.TryGetValue (key, out string p) || under.TryGetValue (owner.GetType ().Name + ".*", out p)
				? Transform (Resolve (p)) : (owner as Component)?.transform;
			go.transform.SetParent (parent);
			if (on.TryGetValue (key, out List<Type> types))
				foreach (Type t in types) Attach (go, t);
			if (off.Contains (key)) go.SetActive (false);
			return Convert (go, type);
		}
		if (typeof (UnityEngine.Object).IsAssignableFrom (type)) {
			UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance (type);
			asset.name = name;
			return asset;
		}
		if (type.IsClass && type.IsDefined (typeof (SerializableAttribute), false) && type.GetConstructor (Type.EmptyTypes) != null) {
			object plain = Activator.CreateInstance (type);
			foreach (FieldInfo f in type.GetFields ()) FillField (plain, f);
			return plain;
		}
		return null;
	}

	// The value of "Class.field" in this scene, filled first if it isn't yet.
	object Resolve (string field)
	{
		string[] parts = field.Split ('.');
		Component owner = built.FirstOrDefault (c => c.GetType ().Name == parts [0]);
		FieldInfo f = owner?.GetType ().GetField (parts [1]);
		if (f == null) throw new ArgumentException ("no field " + field + " in this scene");
		return FillField (owner, f);
	}

	static Transform Transform (object o) { return o as Transform ?? (o as GameObject)?.transform ?? (o as Component)?.transform; }

	static object Convert (object o, Type type)
	{
		GameObject go = o as GameObject ?? (o as Component)?.gameObject;
		if (type == typeof (GameObject) || go == null) return go ?? o;
		return go.GetComponent (type) ?? go.AddComponent (type);
	}
}
