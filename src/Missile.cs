using UnityEngine;

/// <summary>
/// A missile the core flies: its resource, launcher, height and how it moves.
/// </summary>
public class Missile : MonoBehaviour
{
	public int m_nRepresentHeight;

	public void Init(int nMissileID, int nX, int nY, int nZ, int nLaunchNpcID, int nHeightOffset, bool bVisibleOnWait, int nMoveKind)
	{
		m_nRepresentHeight = nHeightOffset;
		transform.localPosition = new Vector3(nX / 64f, nZ / 64f, nY / 64f);
		gameObject.SetActive(bVisibleOnWait);
	}

	// The missile's strip loops while it flies.
	public void ChangeRes(int nResID, int nTemplateID)
	{
		SkillAnimator animator = GetComponent<SkillAnimator>();
		if (animator == null)
		{
			animator = gameObject.AddComponent<SkillAnimator>();
		}
		animator.SetAsset(SkillAsset.GetAsset("Assets/SFX/Skill/Asset/ef_" + nResID));
		animator.SetLoop(true);
		animator.CrossFade(0);
	}
}
