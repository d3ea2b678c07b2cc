using UnityEngine;

/// <summary>
/// An NPC's sound source: the fight sounds it was last asked to play and the direction it faces.
/// </summary>
public class NpcSound : MonoBehaviour
{
	public GameDefine.Direction m_Dir;

	public uint m_nLastSkillSound;

	public void OnFightChangeDir(GameDefine.Direction dir)
	{
		m_Dir = dir;
	}

	public void PlayFightCommonSkillSound(uint nEffectResID)
	{
		m_nLastSkillSound = nEffectResID;
	}

	public void PlayFightCollisionSkillSound(uint nEffectResID)
	{
		m_nLastSkillSound = nEffectResID;
	}
}
