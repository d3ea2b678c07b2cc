using UnityEngine;

/// <summary>
/// An NPC's sound source. The build plays no sounds (the core's sound events change nothing), so
/// its calls do nothing.
/// </summary>
public class NpcSound : MonoBehaviour
{
	public void OnFightChangeDir(GameDefine.Direction dir)
	{
	}

	public void PlayFightCommonSkillSound(uint nEffectResID)
	{
	}

	public void PlayFightCollisionSkillSound(uint nEffectResID)
	{
	}
}
