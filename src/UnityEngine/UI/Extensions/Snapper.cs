/*
 * Horizontal page snapper for a ScrollRect. Start lays the content's children out side by side and
 * records the content position for each page. It then jumps to the starting page and wires the
 * optional next and previous buttons. Dragging is tracked through the event-system handlers. On
 * release, the content either steps one page for a quick, long swipe or settles on the nearest
 * recorded page. Update eases the content toward the chosen target each frame and refreshes the
 * pagination toggles as it arrives.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI.Extensions
{
	[RequireComponent(typeof(ScrollRect))]
	[AddComponentMenu("UI/Extensions/Horizontal Scroll Snap")]
	public class Snapper : MonoBehaviour, IBeginDragHandler, IEndDragHandler, IDragHandler
	{
		private int _screens = 1;

		/// <summary>
		/// One-based, so the value 1 maps to normalized position 0 in Start.
		/// </summary>
		private int _startingScreen = 1;

		/// <summary>
		/// Maximum number of frames a drag may last and still count as a fast swipe.
		/// </summary>
		private int _fastSwipeTarget = 30;

		private int _fastSwipeCounter;

		/// <summary>
		/// Set back to true when a drag ends so the next OnDrag re-runs the begin-drag bookkeeping.
		/// </summary>
		private bool _startDrag = true;

		private Vector3 _startPosition = new Vector3();

		/// <summary>
		/// Content localPosition for each page, index i matching page i.
		/// </summary>
		private List<Vector3> _positions;

		private ScrollRect _scroll_rect;

		private Vector3 _lerp_target;

		private bool _lerp;

		/// <summary>
		/// Width in units between the first and last page, read from the content's offsetMax.x
		/// after layout.
		/// </summary>
		private int _containerSize;

		private Transform _screensContainer;

		/// <summary>
		/// Page captured at drag start; the swipe commands step relative to it rather than to where
		/// the drag ended.
		/// </summary>
		private int _currentScreen;

		[Tooltip("The gameobject that contains toggles which suggest pagination. (optional)")]
		public GameObject Pagination;

		[Tooltip("Button to go to the next page. (optional)")]
		public GameObject NextButton;

		[Tooltip("Button to go to the previous page. (optional)")]
		public GameObject PrevButton;

		public bool UseFastSwipe = true;

		public int FastSwipeThreshold = 100;

		private bool _fastSwipeTimer;

		private bool fastSwipe;

		void Start ()
		{

			_scroll_rect = gameObject.GetComponent<ScrollRect> ();
			_screensContainer = _scroll_rect.content;
			// Layout must run before childCount and the positions are read, because it sets the
			// content extent that the ScrollRect scrolls over.
			DistributePages ();

			_screens = _screensContainer.childCount;

			_lerp = false;

			_positions = new List<Vector3> ();

			if (_screens > 0) {
				for (int i = 0; i < _screens; ++i) {
					// Each page's position is sampled by driving the ScrollRect to i/(n-1) and
					// reading the content's position back. Max(n-1, 1) keeps a single page from
					// dividing by zero. With 3 pages the samples are taken at 0, 0.5 and 1.
					_scroll_rect.horizontalNormalizedPosition = (float)i / System.Math.Max (_screens - 1, 1);
					_positions.Add (_screensContainer.localPosition);
				}
			}


			_scroll_rect.horizontalNormalizedPosition = (float)(_startingScreen - 1) / System.Math.Max (_screens - 1, 1);


			_containerSize = (int)_screensContainer.gameObject.GetComponent<RectTransform> ().offsetMax.x;

			ChangeBulletsInfo (CurrentScreen ());

			if (NextButton) {
				NextButton.GetComponent<Button> ().onClick.AddListener (() => {
					NextScreen ();
				});
			}

			if (PrevButton) {
				PrevButton.GetComponent<Button> ().onClick.AddListener (() => {
					PreviousScreen ();
				});
			}
		}

		void Update ()
		{
			if (_lerp) {
				// Moves 7.5*deltaTime of the remaining distance each frame, an ease-out that never
				// lands exactly, hence the small stop threshold.
				_screensContainer.localPosition = Vector3.Lerp (_screensContainer.localPosition, _lerp_target, 7.5f * Time.deltaTime);
				if (Vector3.Distance (_screensContainer.localPosition, _lerp_target) < 0.005f) {
					_lerp = false;
				}

				// Toggles update once the content is within 10 units of the target, before the
				// ease fully finishes.
				if (Vector3.Distance (_screensContainer.localPosition, _lerp_target) < 10) {
					ChangeBulletsInfo (CurrentScreen ());
				}
			} 

			if (_fastSwipeTimer) {
				_fastSwipeCounter++;
			}

		}

		public void NextScreen ()
		{
			// Steps from the page computed from the live content position. It does nothing on the
			// last page.
			if (CurrentScreen () < _screens - 1) {
				_lerp = true;
				_lerp_target = _positions [CurrentScreen () + 1];
				ChangeBulletsInfo (CurrentScreen () + 1);
			}
		}

		public void PreviousScreen ()
		{
			if (CurrentScreen () > 0) {
				_lerp = true;
				_lerp_target = _positions [CurrentScreen () - 1];
				ChangeBulletsInfo (CurrentScreen () - 1);
			}
		}

		/// <summary>
		/// Used by fast swipes; relies on _currentScreen set in OnBeginDrag.
		/// </summary>
		void NextScreenCommand ()
		{
			if (_currentScreen < _screens - 1) {
				_lerp = true;
				_lerp_target = _positions [_currentScreen + 1];
				ChangeBulletsInfo (_currentScreen + 1);
			}
		}

		void PrevScreenCommand ()
		{
			if (_currentScreen > 0) {
				_lerp = true;
				_lerp_target = _positions [_currentScreen - 1];
				ChangeBulletsInfo (_currentScreen - 1);
			}
		}

		/// <summary>
		/// Scans the stored page positions for the nearest one by straight-line distance. It
		/// returns Vector3.zero if none are stored.
		/// </summary>
		Vector3 FindClosestFrom (Vector3 start, List<Vector3> positions)
		{
			Vector3 closest = Vector3.zero;
			float distance = Mathf.Infinity;

			foreach (Vector3 position in _positions) {
				if (Vector3.Distance (start, position) < distance) {
					distance = Vector3.Distance (start, position);
					closest = position;
				}
			}

			return closest;
		}

		/// <summary>
		/// Returns the current screen that the is seeing
		/// </summary>
		/// <returns></returns>
		public int CurrentScreen ()
		{
			// Maps the content's left offset onto a page index by proportion. Example: with 3
			// pages and _containerSize 1600, an offset of -800 gives 800/1600*3 = 1.5, which
			// truncates to page 1. The clamp keeps the edges inside pages 0 and n-1.
			float absPoz = System.Math.Abs (_screensContainer.gameObject.GetComponent<RectTransform> ().offsetMin.x);
			absPoz = Mathf.Clamp (absPoz, 1, (_containerSize) - 1);
			float calc = (absPoz / _containerSize) * _screens;
			return (int)calc;
		}

		/// <summary>
		/// Changes the bullets on the bottom of the page
		/// </summary>
		/// <param name="currentScreen"></param>
		private void ChangeBulletsInfo (int currentScreen)
		{
			if (Pagination) {
				for (int i = 0; i < Pagination.transform.childCount; i++) {
					// Exactly the toggle whose child index equals the page is on. Every Pagination
					// child must carry a Toggle.
					Pagination.transform.GetChild (i).GetComponent<Toggle> ().isOn = (currentScreen == i) ? true : false;
				}
			}
		}

		private void DistributePages ()
		{
			int offset = 0;
            int width = Screen.width;
			int offset_val = 0;

			int i = 0;


			foreach (RectTransform child in _screensContainer.transform) {


                // Each child is placed one screen width further right. This uses Screen.width in
                // pixels, while the page size is copied from this object's sizeDelta.
                offset_val = offset + (i * width);
				child.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (offset_val, 0f);
				child.GetComponent<RectTransform> ().sizeDelta = new Vector2 (gameObject.GetComponent<RectTransform> ().sizeDelta.x, gameObject.GetComponent<RectTransform> ().sizeDelta.y);
				i++;
			}


			// offset_val holds the last child's x, so the content extends from the first page's
			// left edge to the last page's left edge.
			int dist = offset_val + offset * (-1);
			_screensContainer.GetComponent<RectTransform> ().offsetMax = new Vector2 (dist, 0f);

		}

		public void OnBeginDrag (PointerEventData eventData)
		{
			_startPosition = _screensContainer.localPosition;
			_fastSwipeCounter = 0;
			_fastSwipeTimer = true;
			_currentScreen = CurrentScreen ();
		}

		public void OnEndDrag (PointerEventData eventData)
		{
			_startDrag = true;
			if (_scroll_rect.horizontal) {
				if (UseFastSwipe) {
					fastSwipe = false;
					_fastSwipeTimer = false;
					if (_fastSwipeCounter <= _fastSwipeTarget) {
						// A fast swipe needs both a short duration (≤ _fastSwipeTarget frames) and
						// a horizontal travel above FastSwipeThreshold.
						if (System.Math.Abs (_startPosition.x - _screensContainer.localPosition.x) > FastSwipeThreshold) {
							fastSwipe = true;
						}
					}

					if (fastSwipe) {
						// A positive difference means the content moved left, which reveals the
						// next page.
						if (_startPosition.x - _screensContainer.localPosition.x > 0) {
							NextScreenCommand ();
						} else {
							PrevScreenCommand ();
						}
					} else {
						_lerp = true;
						_lerp_target = FindClosestFrom (_screensContainer.localPosition, _positions);
					}

				} else {
					_lerp = true;
					_lerp_target = FindClosestFrom (_screensContainer.localPosition, _positions);
				}
			}
		}

		public void OnDrag (PointerEventData eventData)
		{
			// Stops any running ease so it does not fight the finger.
			_lerp = false;
			if (_startDrag) {
				OnBeginDrag (eventData);
				_startDrag = false;
			}
		}
	}
}
