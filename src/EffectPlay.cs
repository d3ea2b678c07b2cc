using UnityEngine;

public class EffectPlay : MonoBehaviour
{
	/// <summary>
	/// Static, so every EffectPlay instance shares this one counter.
	/// </summary>
	private static int maxEffectId;

	public bool bIsPlayEnd;

	public Transform m_Target;

	public int m_nFollowNpc;

	public int npcId;

	/// <summary>
	/// Untyped array, so its element types are not checked at compile time.
	/// </summary>
	private object[] m_OnEndEvent;

	private int effectId;

	private void Awake()
	{
		InitInfo();
	}

	// A new play: its strips tell their end here rather than release themselves.
	public void InitInfo()
	{
		effectId = ++maxEffectId;
		bIsPlayEnd = false;
		foreach (SkillAnimator animator in GetComponentsInChildren<SkillAnimator>(true))
		{
			animator.SetFinishEvent(() => { });
		}
	}

	// Follows its NPC or target; once every strip is over, it ends.
	private void Update()
	{
		if (m_nFollowNpc != 0)
		{
			Npc npc = NpcManager.Instance.GetNpc(npcId);
			if (npc != null)
			{
				transform.position = npc.transform.position;
			}
		}
		else if (m_Target != null)
		{
			transform.position = m_Target.position;
		}
		if (!bIsPlayEnd && IsPlayEnd())
		{
			UpdateEnd();
		}
	}

	// Drops what the play held; unless only reset, the object goes back to its resource pool.
	public void ClearEffectPlay(bool bReset = false)
	{
		m_OnEndEvent = null;
		m_Target = null;
		m_nFollowNpc = 0;
		npcId = 0;
		if (!bReset)
		{
			Resource.ResourceManager.Instance.ReleaseObject(gameObject);
		}
	}

	private void OnDestroy()
	{
		m_OnEndEvent = null;
	}

	public void RegisterEndCallback(OnEffectPlayEndEvent Callback, object Param)
	{
		m_OnEndEvent = new object[] { Callback, Param };
	}

	private bool IsPlayEnd()
	{
		foreach (SkillAnimator animator in GetComponentsInChildren<SkillAnimator>())
		{
			if (animator.IsPlaying())
			{
				return false;
			}
		}
		return true;
	}

	private void UpdateEnd()
	{
		bIsPlayEnd = true;
		object[] onEnd = m_OnEndEvent;
		if (onEnd != null && onEnd[0] is OnEffectPlayEndEvent callback)
		{
			callback(this, onEnd[1]);
		}
		ClearEffectPlay(false);
	}
}
