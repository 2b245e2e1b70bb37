// Stand-in for Unity's UI, 2D and animation components and the inspector attributes: plain state
// holders (texts, sprites, colours, animator parameters) that the host lists on screen. Nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace UnityEngine
{
	public class RectTransform : Transform
	{
		// offsetMin follows localPosition; offsetMax keeps its distance from it, as a stretched rect does.
		Vector2 extent;
		/// <summary>
		/// sizeDelta is a plain field linked to nothing here; Unity derives the offsets from
		/// anchors, pivot and sizeDelta together.
		/// </summary>
		public Vector2 sizeDelta;
		public Vector2 anchoredPosition { get { return localPosition; } set { localPosition = new Vector3 (value.x, value.y, localPosition.z); } }
		public Vector2 offsetMin { get { return localPosition; } set { extent = offsetMax - value; anchoredPosition = value; } }
		public Vector2 offsetMax { get { return (Vector2)localPosition + extent; } set { extent = value - offsetMin; } }
	}

	public class Sprite : Object { }
	public class SpriteRenderer : Behaviour { public Sprite sprite; public Color color = Color.white; }
	public class TextMesh : Component { public string text = string.Empty; }
	public class Collider : Behaviour { }

	public class Animator : Behaviour
	{
		readonly Dictionary<string, object> parameters = new Dictionary<string, object> ();
		/// <summary>
		/// Unknown names are stored here without complaint and read back as 0 or false; Unity's
		/// Animator logs a warning for a parameter its controller lacks.
		/// </summary>
		public void SetInteger (string name, int value) { parameters [name] = value; }
		public int GetInteger (string name) { return parameters.TryGetValue (name, out object v) ? (int)v : 0; }
		public void SetBool (string name, bool value) { parameters [name] = value; }
		public bool GetBool (string name) { return parameters.TryGetValue (name, out object v) && (bool)v; }
		public override string ToString () { return base.ToString () + " {" + string.Join (", ", parameters) + "}"; }
	}

	public class Animation : Behaviour
	{
		public int timesPlayed;
		/// <summary>
		/// Only counts the call and always returns true; Unity returns false when there is no clip
		/// to play.
		/// </summary>
		public bool Play () { timesPlayed++; return true; }
	}

	[AttributeUsage (AttributeTargets.Field)] public class TooltipAttribute : Attribute { public TooltipAttribute (string tooltip) { } }
	[AttributeUsage (AttributeTargets.Field)] public class HideInInspector : Attribute { }
	[AttributeUsage (AttributeTargets.Class)] public class RequireComponent : Attribute { public RequireComponent (Type type) { } }
	[AttributeUsage (AttributeTargets.Class)] public class AddComponentMenu : Attribute { public AddComponentMenu (string menuName) { } }
}

namespace UnityEngine.Events
{
	public delegate void UnityAction ();

	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction> ();
		public void AddListener (UnityAction call) { listeners.Add (call); }
		public void Invoke () { foreach (UnityAction a in listeners.ToArray ()) a (); }
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData { public Vector2 delta; }
	public interface IBeginDragHandler { void OnBeginDrag (PointerEventData eventData); }
	public interface IDragHandler { void OnDrag (PointerEventData eventData); }
	public interface IEndDragHandler { void OnEndDrag (PointerEventData eventData); }
}

namespace UnityEngine.Networking
{
	public static class NetworkTransport { }
}

namespace UnityEngine.UI
{
	public class Graphic : Behaviour { public Color color = Color.white; }
	public class Text : Graphic { public string text = string.Empty; }
	public class Image : Graphic { public Sprite sprite; }
	public class RawImage : Graphic { public Texture texture; }
	public class InputField : Behaviour { public string text = string.Empty; }
	public class Toggle : Behaviour { public bool isOn; }

	public class Button : Behaviour
	{
		public bool interactable = true;
		public UnityEvent onClick = new UnityEvent ();
		/// <summary>
		/// Adds an Image when none is present; Unity's Button.image returns the target graphic as
		/// an Image and adds nothing.
		/// </summary>
		public Image image { get { return GetComponent<Image> () ?? gameObject.AddComponent<Image> (); } }
	}

	// Dragging moves the content by the pointer's delta; the normalized position maps 0..1 onto the
	// content's extra width (offsetMax - offsetMin).
	public class ScrollRect : Behaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
	{
		public RectTransform content;
		public bool horizontal = true;

		public float horizontalNormalizedPosition {
			get { float w = content.offsetMax.x - content.offsetMin.x; return w > 0 ? -content.localPosition.x / w : 0f; }
			set { float w = content.offsetMax.x - content.offsetMin.x; content.localPosition = new Vector3 (-value * w, content.localPosition.y); }
		}

		public void OnBeginDrag (PointerEventData eventData) { }
		public void OnEndDrag (PointerEventData eventData) { }
		public void OnDrag (PointerEventData eventData)
		{
			if (horizontal) content.localPosition = content.localPosition + new Vector3 (eventData.delta.x, 0f);
		}
	}
}
