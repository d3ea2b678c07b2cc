// Stand-in for DOTween (not served): DOGetter, how DOTween.To reads the value it tweens.
namespace DG.Tweening.Core
{
	public delegate T DOGetter<out T>();
}
