// Stand-in for DOTween (not served): its Plugins.Options namespace, which UIDoTweenAnimation imports and calls nothing of.
namespace DG.Tweening.Plugins.Options
{
}
