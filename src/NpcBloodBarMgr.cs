/*
 * Creates blood bar objects through ResourceManager from one prefab, hangs each under its owner
 * and positions it. Release hands the object back to ResourceManager, and restore makes a bar
 * visible again.
 */
using UnityEngine;

/// <summary>
/// Hands out NPCs' blood bars, placed over their NPC.
/// </summary>
public class NpcBloodBarMgr
{
	public static readonly NpcBloodBarMgr Instance = new NpcBloodBarMgr();

	private const string _BloodBarPath = "Assets/Prefab/Npc/NPCUI/pfNpcBloodBar.prefab";

	public UESBloodBar GetBloodBar(Transform owner, bool bIsMe, bool bIsPlayer, Vector3 vPos)
	{
		GameObject go = Resource.ResourceManager.Instance.NewObject(_BloodBarPath) as GameObject;
		go.name = "BloodBar";
		go.transform.SetParent(owner, false);
		UESBloodBar bar = go.GetComponent<UESBloodBar>();
		bar.SetPos(vPos);
		return bar;
	}

	public void ReleaseBloodBar(UESBloodBar bar)
	{
		Resource.ResourceManager.Instance.ReleaseObject(bar.gameObject);
	}

	public void RestoreBloodBar(UESBloodBar bar)
	{
		bar.SetVisable(true);
	}
}
