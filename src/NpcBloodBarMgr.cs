using UnityEngine;

/// <summary>
/// Hands out NPCs' blood bars, placed over their NPC.
/// </summary>
public class NpcBloodBarMgr
{
	public static readonly NpcBloodBarMgr Instance = new NpcBloodBarMgr();

	public UESBloodBar GetBloodBar(Transform owner, bool bIsMe, bool bIsPlayer, Vector3 vPos)
	{
		GameObject go = new GameObject("BloodBar");
		go.transform.SetParent(owner, false);
		UESBloodBar bar = go.AddComponent<UESBloodBar>();
		bar.SetPos(vPos);
		return bar;
	}

	public void ReleaseBloodBar(UESBloodBar bar)
	{
		Object.Destroy(bar.gameObject);
	}

	public void RestoreBloodBar(UESBloodBar bar)
	{
		bar.SetVisable(true);
	}
}
