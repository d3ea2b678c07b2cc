using System.Collections.Generic;

public class MantleAnimator : BaseNpcAnimator
{
	public HashSet<int> m_MustResIds;

	public void SetMustResIds(HashSet<int> resIds)
	{
		m_MustResIds = resIds;
	}
}
