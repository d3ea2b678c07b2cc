using System.Collections.Generic;

public class MantleAnimator : BaseNpcAnimator
{
	// The mantle loads from its own resource whatever the set holds.
	public void SetMustResIds(HashSet<int> resIds)
	{
	}
}
