public class HeadAnimator : BaseNpcAnimator
{
	public bool m_bMust;

	public void SetMust(bool bMust)
	{
		m_bMust = bMust;
	}
}
