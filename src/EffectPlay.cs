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
	}

	public void InitInfo()
	{
	}

	private void Update()
	{
	}

	public void ClearEffectPlay(bool bReset = false)
	{
	}

	private void OnDestroy()
	{
	}

	public void RegisterEndCallback(OnEffectPlayEndEvent Callback, object Param)
	{
	}

	private bool IsPlayEnd()
	{
		return default(bool);
	}

	private void UpdateEnd()
	{
	}
}
