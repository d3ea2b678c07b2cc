// Stand-in for DOTween (not served): Tween, the base of a tween that DOTween steps each frame from its start to its end.
namespace DG.Tweening
{
	public abstract class Tween
	{
		internal float m_elapsed;
		internal bool m_started;
		internal float m_delay;
		internal TweenCallback m_onComplete;

		/// <summary>What DOKill finds it by: the component or object it changes.</summary>
		public object target { get; internal set; }

		public float duration { get; internal set; }

		public bool active { get; internal set; } = true;

		/// <summary>Takes the start values when the tween starts.</summary>
		internal abstract void Startup();

		/// <summary>Sets the values at this point of the tween, 0 to 1 after easing.</summary>
		internal abstract void Apply(float t);

		/// <summary>Moves the tween on, after its delay; true once it has ended.</summary>
		internal bool Step(float deltaTime)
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
			float t = duration <= 0f ? 1f : UnityEngine.Mathf.Clamp01(time / duration);
			// DOTween's default ease, OutQuad.
			Apply(t * (2f - t));
			if (t >= 1f && m_onComplete != null)
				m_onComplete();
			return t >= 1f;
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
