// Stand-in for DOTween (not served): the settings a tween is given when it is made, and the building of a Sequence.
using UnityEngine;

namespace DG.Tweening
{
	public static class TweenSettingsExtensions
	{
		public static T SetDelay<T>(this T t, float delay) where T : Tween
		{
			t.m_delay = delay;
			return t;
		}

		public static T SetEase<T>(this T t, AnimationCurve animCurve) where T : Tween
		{
			t.m_curve = animCurve;
			return t;
		}

		public static T SetLoops<T>(this T t, int loops) where T : Tween
		{
			t.m_loops = loops;
			return t;
		}

		public static T SetTarget<T>(this T t, object target) where T : Tween
		{
			t.target = target;
			return t;
		}

		public static T SetLink<T>(this T t, GameObject gameObject, LinkBehaviour behaviour = LinkBehaviour.KillOnDestroy) where T : Tween
		{
			t.m_link = gameObject;
			t.m_linkBehaviour = behaviour;
			return t;
		}

		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
		{
			t.m_onComplete = action;
			return t;
		}

		/// <summary>
		/// These still add to a sequence that has started stepping, whereas DOTween's Append and
		/// Join have no effect once it has started.
		/// </summary>
		public static Sequence Append(this Sequence s, Tween t)
		{
			s.Add(s.duration, t);
			return s;
		}

		public static Sequence Join(this Sequence s, Tween t)
		{
			s.Add(s.LastStart, t);
			return s;
		}

		public static Sequence AppendInterval(this Sequence s, float interval)
		{
			s.AddInterval(interval);
			return s;
		}
	}
}
