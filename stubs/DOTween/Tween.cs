// Stand-in for DOTween (not served): Tween, the base of a tween that DOTween steps each frame from its start to its end.
using UnityEngine;

namespace DG.Tweening
{
	public abstract class Tween
	{
		internal float m_elapsed;
		internal bool m_started;
		internal float m_delay;
		internal AnimationCurve m_curve;
		internal int m_loops = 1;
		internal TweenCallback m_onComplete;
		internal GameObject m_link;
		internal LinkBehaviour m_linkBehaviour;

		/// <summary>What DOKill finds it by: the component or object it changes.</summary>
		public object target { get; internal set; }

		public float duration { get; internal set; }

		public bool active { get; internal set; } = true;

		/// <summary>Takes the start values when the tween starts.</summary>
		internal abstract void Startup();

		/// <summary>Sets the values at this point of the tween, 0 to 1 after easing.</summary>
		internal abstract void Apply(float t);

		/// <summary>Moves the tween on, after its delay and loop by loop (-1 loops for ever); true once it has ended.</summary>
		internal virtual bool Step(float deltaTime)
		{
			m_elapsed += deltaTime;
			float time = m_elapsed - m_delay;
			if (time < 0f)
				return false;
			if (!m_started)
			{
				m_started = true;
				Startup();
			}
			int loop = duration <= 0f ? 0 : (int)(time / duration);
			bool done = duration <= 0f || (m_loops >= 0 && loop >= m_loops);
			float t = done ? 1f : time / duration - loop;
			// An AnimationCurve ease, else DOTween's default ease, OutQuad.
			Apply(m_curve != null ? m_curve.Evaluate(t) : t * (2f - t));
			if (done && m_onComplete != null)
				m_onComplete();
			return done;
		}

		public void Kill(bool complete = false)
		{
			if (!active)
				return;
			if (complete)
			{
				if (!m_started)
					Startup();
				Apply(1f);
			}
			active = false;
		}
	}
}
