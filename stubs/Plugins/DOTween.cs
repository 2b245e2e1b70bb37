// Stand-in for DOTween's Transform shortcuts: the scale tween jumps to its end value at once (the engine
// has no rendering, so the in-between frames are not shown).
using UnityEngine;

namespace DG.Tweening
{
	public static class ShortcutExtensions
	{
		public static void DOScale (this Transform target, Vector3 endValue, float duration) { target.localScale = endValue; }

		public static void DOScaleX (this Transform target, float endValue, float duration)
		{
			Vector3 s = target.localScale;
			s.x = endValue;
			target.localScale = s;
		}
	}
}
