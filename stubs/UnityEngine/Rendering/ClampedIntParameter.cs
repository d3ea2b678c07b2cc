// Stand-in for Unity's render pipeline core (headless): ClampedIntParameter, an effect setting kept between a minimum and a maximum.
namespace UnityEngine.Rendering
{
	public class ClampedIntParameter
	{
		int m_value;

		public readonly int min;
		public readonly int max;
		public bool overrideState;

		public ClampedIntParameter(int value, int min, int max, bool overrideState = false)
		{
			this.min = min;
			this.max = max;
			this.overrideState = overrideState;
			this.value = value;
		}

		public int value
		{
			get { return m_value; }
			set { m_value = Mathf.Clamp(value, min, max); }
		}
	}
}
