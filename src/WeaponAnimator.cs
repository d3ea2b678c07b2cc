using UnityEngine;

public class WeaponAnimator : BaseNpcAnimator
{
	public void SetParentTransform(Transform parent)
	{
		transform.SetParent(parent, false);
	}

	// The weapon loads from its own resource whether or not it must.
	public void SetMust(bool bMust)
	{
	}
}
