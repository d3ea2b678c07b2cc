// Stand-in for the Unity engine (headless): AnimationCurve, cubic Hermite segments between keys, clamped outside them.
namespace UnityEngine
{
	public class AnimationCurve
	{
		readonly Keyframe[] m_keys;

		public AnimationCurve(params Keyframe[] keys)
		{
			// The caller's array is kept, so later edits to it reach the curve. Unity copies the
			// keys.
			m_keys = keys;
		}

		public float Evaluate(float time)
		{
			if (m_keys.Length == 0)
				return 0f;
			if (time <= m_keys[0].time)
				return m_keys[0].value;
			for (int i = 1; i < m_keys.Length; i++)
			{
				Keyframe a = m_keys[i - 1], b = m_keys[i];
				if (time > b.time)
					continue;
				float dt = b.time - a.time;
				float t = (time - a.time) / dt, t2 = t * t, t3 = t2 * t;
				return (2f * t3 - 3f * t2 + 1f) * a.value + (t3 - 2f * t2 + t) * dt * a.outTangent
					+ (-2f * t3 + 3f * t2) * b.value + (t3 - t2) * dt * b.inTangent;
			}
			return m_keys[m_keys.Length - 1].value;
		}
	}
}
