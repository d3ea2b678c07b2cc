using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The NPCs the core has created, by id, under one NPC root; the local player's NPC; and the
/// represent blocks the core owns and writes for each of them.
/// </summary>
public class NpcManager
{
	public static readonly NpcManager Instance = new NpcManager();

	public static Npc MyNpc;

	public static string _NpcHeadTextPath = "Assets/Prefab/Npc/NPCUI/pfNpcHeadText.prefab";

	public static string _FlyFontPath = "Assets/Prefab/Npc/NPCUI/pfNpcFlyText.prefab";

	public static Dictionary<int, Color> ColorId2Color = new Dictionary<int, Color>
	{
		{ 0, Color.white },
		{ 1, Color.white },
		{ 2, new Color(1f, 0f, 0f, 1f) },
		{ 3, new Color(0f, 1f, 0f, 1f) },
		{ 4, new Color(0.2f, 0.6f, 1f, 1f) },
		{ 5, new Color(0.7f, 0.3f, 1f, 1f) },
		{ 6, new Color(1f, 0.6f, 0f, 1f) },
		{ 7, new Color(1f, 0.85f, 0f, 1f) },
		{ 8, new Color(0f, 0f, 0f, 1f) },
		{ 9, new Color(0.6f, 0.6f, 0.6f, 1f) }
	};

	public NoticeCenter noticeCenter = new NoticeCenter();

	/// <summary>
	/// The template of the local player's NPC (it gets the player's shadow).
	/// </summary>
	public uint LocalPlayerTemplateID = 1U;

	private readonly Dictionary<int, Npc> m_Npcs = new Dictionary<int, Npc>();

	private Transform m_NpcRoot;

	public Transform NpcRoot
	{
		get
		{
			if (m_NpcRoot == null)
			{
				m_NpcRoot = new GameObject("NpcRoot").transform;
			}
			return m_NpcRoot;
		}
	}

	/// <summary>
	/// The low bit of nNotShowShadowAndTalkType hides the shadow; the bits above it are the talk
	/// type.
	/// </summary>
	public Npc CreateNpc(int nNpcID, int nX, int nY, int nNpcResID, int nKind, bool bIsMe, int nBloodStyle, int nNotShowShadowAndTalkType)
	{
		RemoveNpc(nNpcID);
		GameObject go = new GameObject("Npc_" + nNpcID);
		go.transform.SetParent(NpcRoot, false);
		go.layer = bIsMe ? GameDefine.MeLayer : (nKind == (int)NpcKind.npc_kind_player ? GameDefine.OtherPlayerLayer : GameDefine.NpcLayer);
		Npc npc = go.AddComponent<Npc>();
		npc.m_vePos = new Vector3(nX / 64f, 0f, nY / 64f);
		go.transform.localPosition = npc.m_vePos;
		npc.InitActionMap();
		npc.InitData(nNpcID, nNpcResID, nKind, bIsMe, nBloodStyle, (nNotShowShadowAndTalkType & 1) == 0, nNotShowShadowAndTalkType >> 1);
		m_Npcs[nNpcID] = npc;
		if (bIsMe)
		{
			MyNpc = npc;
		}
		return npc;
	}

	public Npc GetNpc(int nNpcID)
	{
		m_Npcs.TryGetValue(nNpcID, out Npc npc);
		return npc;
	}

	public void RemoveNpc(int nNpcID)
	{
		if (!m_Npcs.TryGetValue(nNpcID, out Npc npc))
		{
			return;
		}
		m_Npcs.Remove(nNpcID);
		if (npc == MyNpc)
		{
			MyNpc = null;
		}
		npc.OnRecycle();
		nint block = npc.m_RepDataPtr;
		npc.RemoveRepDataPtr();
		CppApi.ReleaseNpcRepresentData(block);
		UnityEngine.Object.Destroy(npc.gameObject);
	}

	public nint CreateNpcRepresent()
	{
		return CppApi.CreateNpcRepresentData();
	}

	/// <summary>
	/// Hands the core the position an NPC is shown at (x and z in the core's units).
	/// </summary>
	public void RegisterNewNpcpRepresentData1(int nNpcID, float fX, float fY, float fZ, int nMove, NpcRepresentData data)
	{
		CppApi.SetNpcRepresentPos(nNpcID, fX, fY, fZ, nMove != 0);
	}

	[Obsolete("The level comes with the NPC's blood bar")]
	public static void nSetNpcLevel(int nLevel)
	{
	}

	/// <summary>
	/// An activated NPC shows its whole representation.
	/// </summary>
	public void ActiveNpcFeature(int nNpcID)
	{
		Npc npc = GetNpc(nNpcID);
		if (npc != null)
		{
			npc.SetRepresentMask(NpcRepresentMask.All, true);
		}
	}

	public void RestoreNpcHeadText(UESHead head)
	{
		head.SetVisable(true);
	}
}
