// Stand-in for DOTween (the tween library): SceneModule imports its namespace and calls none of it.
namespace DG.Tweening
{
}
