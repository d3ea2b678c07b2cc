// Stand-in for DOTween (not served): the shortcut methods that start a tween on a component's value.
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
	public static class ShortcutExtensions
	{
		static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			return a + (b - a) * t;
		}

		static Color Lerp(Color a, Color b, float t)
		{
			return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
		}

		public static int DOKill(this Component target, bool complete = false)
		{
			return DOTween.Kill(target, complete);
		}

		public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
		{
			return DOTween.Add(new Tweener(target, duration, () =>
			{
				Vector3 start = target.localScale;
				return t => target.localScale = Lerp(start, endValue, t);
			}));
		}

		public static Tweener DOScale(this Transform target, float endValue, float duration)
		{
			return target.DOScale(new Vector3(endValue, endValue, endValue), duration);
		}

		public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
		{
			return DOTween.Add(new Tweener(target, duration, () =>
			{
				float start = target.alpha;
				return t => target.alpha = start + (endValue - start) * t;
			}));
		}

		public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
		{
			return DOTween.Add(new Tweener(target, duration, () =>
			{
				Vector3 start = target.position;
				return t => target.position = Lerp(start, endValue, t);
			}));
		}

		public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
		{
			return DOTween.Add(new Tweener(target, duration, () =>
			{
				Vector3 start = target.localPosition;
				return t => target.localPosition = Lerp(start, endValue, t);
			}));
		}

		public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration)
		{
			return DOTween.Add(new Tweener(target, duration, () =>
			{
				Vector3 start = target.localEulerAngles;
				// Each Euler angle is lerped on its own, so going from 350 to 10 passes through
				// 180 and turns 340 degrees. DOTween's default rotate mode takes the 20-degree
				// short way.
				return t => target.localEulerAngles = Lerp(start, endValue, t);
			}));
		}

		/// <summary>Moves the target vibrato times to random offsets of up to strength (shrinking as it goes), then back where it was.</summary>
		public static Tweener DOShakePosition(this Transform target, float duration, float strength, int vibrato, float randomness)
		{
			return DOTween.Add(new Tweener(target, duration, () =>
			{
				Vector3 start = target.localPosition;
				int shake = -1;
				Vector3 offset = Vector3.zero;
				return t =>
				{
					if ((int)(t * vibrato) != shake)
					{
						shake = (int)(t * vibrato);
						float angle = Random.Range(0f, 360f) * Mathf.Deg2Rad;
						// Offsets lie only in the x-y plane, and randomness is never read.
						// DOTween's shake with a float strength also moves along z.
						offset = new Vector3(Mathf.Cos(angle), Mathf.Sin(angle), 0f) * strength * (1f - t);
					}
					target.localPosition = t >= 1f ? start : start + offset;
				};
			}));
		}

		public static Tweener DOColor(this Graphic target, Color endValue, float duration)
		{
			return DOTween.Add(new Tweener(target, duration, () =>
			{
				Color start = target.color;
				return t => target.color = Lerp(start, endValue, t);
			}));
		}

		public static Tweener DOColor(this Outline target, Color endValue, float duration)
		{
			return DOTween.Add(new Tweener(target, duration, () =>
			{
				Color start = target.effectColor;
				return t => target.effectColor = Lerp(start, endValue, t);
			}));
		}
	}
}
