// Stand-in for Unity's render pipeline core (headless): ClampedFloatParameter, an effect setting kept between a minimum and a maximum.
namespace UnityEngine.Rendering
{
	public class ClampedFloatParameter
	{
		float m_value;

		public readonly float min;
		public readonly float max;
		public bool overrideState;

		public ClampedFloatParameter(float value, float min, float max, bool overrideState = false)
		{
			this.min = min;
			this.max = max;
			this.overrideState = overrideState;
			this.value = value;
		}

		public float value
		{
			get { return m_value; }
			set { m_value = Mathf.Clamp(value, min, max); }
		}
	}
}
