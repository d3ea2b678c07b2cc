/// <summary>
/// A feature part's animator; a part shown by the model's Animator cancels its own sprite play.
/// </summary>
public class BaseNpcAnimator : NpcAnimator
{
	public bool m_bPerformCancelled;

	public void CancelPerform()
	{
		m_bPerformCancelled = true;
	}
}
