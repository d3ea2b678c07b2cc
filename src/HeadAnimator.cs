public class HeadAnimator : BaseNpcAnimator
{
	// The head loads from its own resource whether or not it must.
	public void SetMust(bool bMust)
	{
	}
}
