// Stand-in for DOTween (not served): DOTween, the running tweens, stepped each frame by its own object in the scene, as DOTween does.
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
	public static class DOTween
	{
		static readonly List<Tween> s_tweens = new List<Tween>();
		static DOTweenComponent s_component;

		internal static T Add<T>(T tween) where T : Tween
		{
			if (s_component == null)
			{
				GameObject go = new GameObject("[DOTween]");
				Object.DontDestroyOnLoad(go);
				s_component = go.AddComponent<DOTweenComponent>();
			}
			s_tweens.Add(tween);
			return tween;
		}

		internal static void Remove(Tween tween)
		{
			s_tweens.Remove(tween);
		}

		public static Sequence Sequence()
		{
			return Add(new Sequence());
		}

		/// <summary>Tweens a value that the getter reads and the setter writes.</summary>
		public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
		{
			return Add(new Tweener(null, duration, () =>
			{
				float start = getter();
				return t => setter(start + (endValue - start) * t);
			}));
		}

		/// <summary>Kills the tweens of a target; with complete, they jump to their end first. Returns how many.</summary>
		public static int Kill(object targetOrId, bool complete = false)
		{
			int count = 0;
			foreach (Tween tween in s_tweens.ToArray())
			{
				if (tween.active && Equals(tween.target, targetOrId))
				{
					tween.Kill(complete);
					count++;
				}
			}
			s_tweens.RemoveAll(t => !t.active);
			return count;
		}

		internal static void Update(float deltaTime)
		{
			foreach (Tween tween in s_tweens.ToArray())
			{
				// A tween whose target was destroyed is dropped, as DOTween's safe mode does.
				if (!tween.active || (tween.target is Object o && o == null) || ((object)tween.m_link != null && tween.m_link == null))
					tween.active = false;
				else if ((object)tween.m_link != null && tween.m_linkBehaviour == LinkBehaviour.CompleteAndKillOnDisable && !tween.m_link.activeInHierarchy)
					tween.Kill(true);
				else if (tween.Step(deltaTime))
					tween.active = false;
			}
			s_tweens.RemoveAll(t => !t.active);
		}
	}
}
