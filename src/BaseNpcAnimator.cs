/// <summary>
/// A feature part's animator. The build has no model Animator to hand a part's play to, so
/// cancelling the part's own play changes nothing.
/// </summary>
public class BaseNpcAnimator : NpcAnimator
{
	public void CancelPerform()
	{
	}
}
