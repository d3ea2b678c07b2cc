// Stand-in for DOTween (not served): DOSetter, how DOTween.To writes the value it tweens.
namespace DG.Tweening.Core
{
	public delegate void DOSetter<in T>(T pNewValue);
}
