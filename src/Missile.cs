using UnityEngine;

/// <summary>
/// A missile the core flies, shown by the strip of its resource.
/// </summary>
public class Missile : MonoBehaviour
{
	public void Init(int nX, int nY, int nZ, bool bVisibleOnWait)
	{
		transform.localPosition = new Vector3(nX / 64f, nZ / 64f, nY / 64f);
		gameObject.SetActive(bVisibleOnWait);
	}

	// The missile's strip loops while it flies.
	public void ChangeRes(int nResID)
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
