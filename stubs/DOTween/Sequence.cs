// Stand-in for DOTween (not served): Sequence, tweens played one after another (appended) or together (joined).
using System.Collections.Generic;

namespace DG.Tweening
{
	public sealed class Sequence : Tween
	{
		readonly List<KeyValuePair<float, Tween>> m_items = new List<KeyValuePair<float, Tween>>();
		float m_lastStart;

		internal Sequence()
		{
		}

		internal void Add(float start, Tween tween)
		{
			// The sequence steps its tweens itself.
			DOTween.Remove(tween);
			m_items.Add(new KeyValuePair<float, Tween>(start, tween));
			m_lastStart = start;
			duration = System.Math.Max(duration, start + tween.m_delay + tween.duration * System.Math.Max(tween.m_loops, 1));
		}

		internal void AddInterval(float interval)
		{
			duration += interval;
		}

		internal float LastStart
		{
			get { return m_lastStart; }
		}

		internal override void Startup()
		{
		}

		internal override void Apply(float t)
		{
			foreach (KeyValuePair<float, Tween> item in m_items)
				item.Value.Kill(t >= 1f);
		}

		/// <summary>
		/// This Step ignores the sequence's own delay, loops and ease, which DOTween also applies
		/// to a Sequence, and ends after one pass.
		/// </summary>
		internal override bool Step(float deltaTime)
		{
			m_elapsed += deltaTime;
			foreach (KeyValuePair<float, Tween> item in m_items)
				if (item.Value.active && m_elapsed >= item.Key && item.Value.Step(m_elapsed - item.Key - item.Value.m_elapsed))
					item.Value.active = false;
			if (m_elapsed < duration)
				return false;
			if (m_onComplete != null)
				m_onComplete();
			return true;
		}
	}
}
