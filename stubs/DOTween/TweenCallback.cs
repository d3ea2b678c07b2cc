// Stand-in for DOTween (not served): TweenCallback, what a tween calls when it completes.
namespace DG.Tweening
{
	public delegate void TweenCallback();
}
