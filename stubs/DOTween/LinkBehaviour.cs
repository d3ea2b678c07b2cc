// Stand-in for DOTween (not served): LinkBehaviour, what a tween does when the GameObject it is linked to is disabled or destroyed.
namespace DG.Tweening
{
	public enum LinkBehaviour
	{
		CompleteAndKillOnDisable,
		KillOnDestroy
	}
}
