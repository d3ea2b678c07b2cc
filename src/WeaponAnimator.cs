using UnityEngine;

public class WeaponAnimator : BaseNpcAnimator
{
	public bool m_bMust;

	public void SetParentTransform(Transform parent)
	{
		transform.SetParent(parent, false);
	}

	public void SetMust(bool bMust)
	{
		m_bMust = bMust;
	}
}
