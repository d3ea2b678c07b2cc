// Stand-in for DOTween (the tween library): its Core namespace, which Npc imports and calls none of.
namespace DG.Tweening.Core
{
}
