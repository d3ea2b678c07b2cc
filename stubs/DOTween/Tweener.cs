// Stand-in for DOTween (not served): Tweener, a tween of one value from where it is at the start to an end value.
using System;

namespace DG.Tweening
{
	public class Tweener : Tween
	{
		readonly Func<Action<float>> m_startup;
		Action<float> m_apply;

		/// <param name="startup">Reads the start value when the tween starts and gives what sets the value at a point from 0 to 1.</param>
		internal Tweener(object target, float duration, Func<Action<float>> startup)
		{
			this.target = target;
			this.duration = duration;
			m_startup = startup;
		}

		internal override void Startup()
		{
			m_apply = m_startup();
		}

		internal override void Apply(float t)
		{
			m_apply(t);
		}
	}
}
