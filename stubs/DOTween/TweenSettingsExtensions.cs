// Stand-in for DOTween (not served): the settings a tween is given when it is made.
namespace DG.Tweening
{
	public static class TweenSettingsExtensions
	{
		public static T SetDelay<T>(this T t, float delay) where T : Tween
		{
			t.m_delay = delay;
			return t;
		}

		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
		{
			t.m_onComplete = action;
			return t;
		}
	}
}
