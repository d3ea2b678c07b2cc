/*
 * Turns render events from the core into calls on the game's NPC and missile objects. NPCs are
 * looked up through NpcManager. Missiles live in a private id table that CreateMissile fills and
 * RemoveMissile empties. Unit conversions also happen here, such as hundredths for size and
 * milliseconds and 255ths for afterimages. Most handlers take a fixed block of ten parameters and
 * pass on only the ones they need.
 */
using UnityEngine;

/// <summary>
/// Where the core's represent events land: each finds the NPC (or missile) by id and calls its
/// member; an id with no object is ignored. Events for parts the build does not show (scene
/// shake, sounds, afterimages, world effects) change nothing here.
/// </summary>
public static class GRepresentHandler
{
	/// <summary>
	/// Maps missile ids to live Missiles. The handlers here reach missiles only through this table,
	/// because NpcManager holds NPCs but not missiles.
	/// </summary>
	private static readonly System.Collections.Generic.Dictionary<int, Missile> s_Missiles = new System.Collections.Generic.Dictionary<int, Missile>();

	/// <summary>
	/// Every NPC handler goes through this lookup. A null result makes the ?. calls below skip the
	/// event without error.
	/// </summary>
	private static Npc Find(int nNpcID)
	{
		return NpcManager.Instance.GetNpc(nNpcID);
	}

	private static Missile FindMissile(int nMissileID)
	{
		// TryGetValue leaves missile null for an unknown id, so callers get null instead of an
		// exception.
		s_Missiles.TryGetValue(nMissileID, out Missile missile);
		return missile;
	}

	public static void NpcObjVisible(int nNpcID, int nVisible, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		Npc npc = Find(nNpcID);
		if (npc != null)
		{
			// Any nonzero nVisible shows the NPC, so 1 and 2 both activate it; 0 hides it.
			npc.gameObject.SetActive(nVisible != 0);
		}
	}

	public static void NpcActivate(int nNpcID, int nParam2, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		Find(nNpcID)?.Active();
	}

	public static void NpcLeaveMap(int nNpcID, int nParam2, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		Find(nNpcID)?.OnLeaveMap();
	}

	public static void ChangeNpcAlpha(int nNpcID, int nAlphaValue, float fParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
	}

	public static void SetNpcCamp(int nNpcID, int nCamp, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		Find(nNpcID)?.CppEvent_SetCamp(nCamp);
	}

	public static void NpcModifyFeature(int nNpcID, int nNpcResID, int nBodyResID, int nWeaponResID, int nMantleResID, int nHorseResID, int nHeadResID, int nWindResID, int nWeaponEffectResID, int nSex)
	{
		// The nine resource ids and the sex go to the NPC unchanged and in the same order.
		Find(nNpcID)?.NpcChangeFeature(nNpcResID, nBodyResID, nWeaponResID, nMantleResID, nHorseResID, nHeadResID, nWindResID, nWeaponEffectResID, nSex);
	}

	public static void RetsetNpcPos(int nNpcID, int nParam2, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
	}

	public static void SetNpcFightMode(int nNpcID, int nFightMode, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		Find(nNpcID)?.SetFightMode(nFightMode);
	}

	public static void SetNpcHonorTitle(int nNpcID, string szTitle, string szColor)
	{
		Find(nNpcID)?.CppEvent_SetHonorTitle(szTitle, szColor);
	}

	public static void SetNpcGuildTitle(int nNpcID, string szKinOrTongName, string szCareerName)
	{
		// Guild, kin and tong titles all end in CppEvent_SetGuildTitle with only the name, so the
		// NPC shows all three the same way.
		Find(nNpcID)?.CppEvent_SetGuildTitle(szKinOrTongName);
	}

	public static void SetNpcKinTitle(int nNpcID, string szKinOrTongName, string szCareerName)
	{
		Find(nNpcID)?.CppEvent_SetGuildTitle(szKinOrTongName);
	}

	public static void SetNpcTongTitle(int nNpcID, string szKinOrTongName, string szCareerName)
	{
		Find(nNpcID)?.CppEvent_SetGuildTitle(szKinOrTongName);
	}

	public static void SetMapStandAlone(int nStandAlone, int nParam2, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
	}

	public static void MissileChangeRes(int nMissileID, int nResID, int nMissileTemplateID, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		FindMissile(nMissileID)?.ChangeRes(nResID);
	}

	public static void NpcRepInitInfo(int nNpcID, int nKind, int nBloodStyle, int nSeries, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		// Kind, blood style and series are written straight onto the NPC's fields, with no further
		// call that would react to them.
		Npc npc = Find(nNpcID);
		if (npc != null)
		{
			npc.m_nKind = nKind;
			npc.m_nBloodStyle = nBloodStyle;
			npc.m_nSeries = nSeries;
		}
	}

	public static void ChainLightning(int nMissileID, int nNpcId, int nSoltId, int nEnemySoltId, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
	}

	public static void CurveWord(int nMissileID, int nLaunchNpcId, int nStartLifeTime, int nWaitTime, int nSlotId, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
	}

	public static void NpcPartVisible(int nNpcID, int nPart, int nVisible, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
	}

	public static void NpcWeaponState(int nNpcID, int nWeaponState, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		Find(nNpcID)?.SetWeaponState(nWeaponState);
	}

	public static void SetNpcMasterNpcID(int nNpcID, int nMasterNpcID, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		// Only the master's id is stored. Nothing here checks that the master exists or moves the
		// NPC.
		Npc npc = Find(nNpcID);
		if (npc != null)
		{
			npc.m_nMasterNpcID = nMasterNpcID;
		}
	}

	public static void SetNpcNameColorID(int nNpcID, int nColorID, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		Find(nNpcID)?.CppEvent_SetNameColorID(nColorID);
	}

	public static void SetNpcRepName(int nNpcID, string szName)
	{
		Find(nNpcID)?.CppEvent_SetOriginName(szName);
	}

	public static void SetNpcTitleName(int nNpcID, string szTitle, string szColorInfo)
	{
		Find(nNpcID)?.CppEvent_SetTitle(szTitle, szColorInfo);
	}

	public static void SetNpcTitleImg(int nNpcID, string szImgAltlas, string szImgPrefix)
	{
	}

	public static void BubbleTalk(int nNpcID, string szContent, string szDuration)
	{
		int nDuration;
		// A duration that does not parse, such as null or "2s", leaves nDuration at 0, and the
		// bubble is still sent. "3000" becomes 3000.
		int.TryParse(szDuration, out nDuration);
		Find(nNpcID)?.CppEvent_BubbleTalk(szContent, nDuration);
	}

	public static void OnShakeScene(int nParam1)
	{
	}

	public static void AddSceneObstacle(int nParam1)
	{
	}

	public static void ClearNpcTitle(int nNpcID, int nAct, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		Find(nNpcID)?.CppEvent_ClearTitle();
	}

	public static void InitTalk(int nNpcID, int nTemplateId, int nMapTemplateId, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
	}

	public static void SetShadowActive(int nNpcID, bool bActive)
	{
		Npc npc = Find(nNpcID);
		// The shadow animator is checked as well, because an NPC may have none.
		if (npc != null && npc.ShadowAnimator != null)
		{
			npc.ShadowAnimator.gameObject.SetActive(bActive);
		}
	}

	public static void SetNpcBrightTime(int nNpcID, float fBright, float fTime)
	{
	}

	public static void ChangeNpcBright(int nNpcID, int nBright, float fParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
	}

	public static void SetNpcColor(int nNpcID, int nColorID, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		// Setting and clearing both pass the color id, so a clear names which color to reset.
		Find(nNpcID)?.SetFeatureColor(nColorID);
	}

	public static void ClearNpcColor(int nNpcID, int nColorID, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		Find(nNpcID)?.ResetFeatureColor(nColorID);
	}

	public static void PlaySound(int nSoundID, int nParam2, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
	}

	public static void MissileStopSound(int nMissileID, int nSoundID, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
	}

	public static void MissilePlaySound(int nMissileID, int nSoundID, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
	}

	public static void NpcStopSound(int nNpcID, int nSoundID, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
	}

	public static void NpcPlaySound(int nNpcID, int nSoundID, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
	}

	/// <summary>
	/// For example, fSize 150 and fSpeed 50 arrive at the NPC as 1.5 and 0.5.
	/// </summary>
	public static void ChangeNpcSize(int nNpcID, float fSize, float fSpeed)
	{
		// The core sends sizes and speeds in hundredths.
		Find(nNpcID)?.ChangeSize(fSize / 100f, fSpeed / 100f);
	}

	public static void SetGameWorldScale(int nScale, int nParam2, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
	}

	public static void ClearPosArrow()
	{
	}

	public static void NpcActCrossFade(int nNpcID, int nCrossFade, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
	}

	/// <summary>
	/// Turns the NPC straight to nDir through the same call that ChangeNpcDir uses.
	/// </summary>
	public static void NpcInstantDir(int nNpcID, int nDir, int nSpeed)
	{
		Find(nNpcID)?.ChangeLogicDir(nDir);
	}

	public static void CreateNpc(int nNpcID, int nX, int nY, int nNpcResID, int nKind, int nIsMePlayer, int nBloodStyle, int nNotShowShadowAndTalkType)
	{
		// Any nonzero nIsMePlayer marks the NPC as the local player. Building the NPC itself is
		// left to NpcManager.
		NpcManager.Instance.CreateNpc(nNpcID, nX, nY, nNpcResID, nKind, nIsMePlayer != 0, nBloodStyle, nNotShowShadowAndTalkType);
	}

	public static void PlayFrontBackShake(int nShake, int nSpeed, int nCount, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
	}

	public static void PlayCommonShake(int nShake, int nSpeed, int nCount, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
	}

	public static void StopSceneShake(int nParam1, int nParam2, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
	}

	public static void PlaySceneShake(int nFrame, int nSpeed, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
	}

	public static void PushSceneShake(int nSpeed, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
	}

	public static void RemoveNpcEffect(int nNpcID, int nResId)
	{
		Find(nNpcID)?.RemoveCommonEffect(nResId);
	}

	public static void ActionEvent(int nNpcID, int nEvtName, int nP1, int nP2, int nP3)
	{
	}

	public static void StopFeatureAnimation(int nNpcId, int n2, int n3, int n4, int n5)
	{
	}

	public static void PlayFeatureAnimation(int nNpcId, int n2, int n3, int n4, int n5)
	{
	}

	public static void PlayNpcEffect(int nNpcID, int nEffectResID, int nType, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		// nType is cast to NpcEffectType without a check, so a number with no named member still
		// reaches PlayEffect as that number.
		Find(nNpcID)?.PlayEffect((NpcEffectType)nType, nEffectResID);
	}

	public static void PlayWorldEffect(int nEffectID, int nX, int nY, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		EffectManager.PlayWorldEffect(nEffectID, nX, nY);
	}

	public static void RemoveMissile(int nMissileID)
	{
		// The table entry is removed before the object is destroyed. Lookups therefore return null
		// at once, even though Unity destroys the object only at the end of the frame.
		Missile missile = FindMissile(nMissileID);
		if (missile != null)
		{
			s_Missiles.Remove(nMissileID);
			Object.Destroy(missile.gameObject);
		}
	}

	public static void RemoveRepNpc(int nNpcID, int nParam2, int nParam3)
	{
		NpcManager.Instance.RemoveNpc(nNpcID);
	}

	public static void OnFlyChar(long nNpcID, int nType, long nValue, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8)
	{
		// The long id is cast to int for the lookup. Outside int range the cast keeps the low 32
		// bits unless overflow checking is on. nValue stays long.
		Find((int)nNpcID)?.CppEvent_DoFlyChar(nType, nValue);
	}

	public static void CreateMissile(int nMissileID, int nX, int nY, int nZ, int nLaunchNpcID, int nRepresentHeightOffset, int nIsVisibleOnWait, int nMoveKind)
	{
		// Any missile already registered under this id is destroyed first. Otherwise its object
		// would stay in the scene with no table entry left to reach it.
		RemoveMissile(nMissileID);
		GameObject go = new GameObject("Missile_" + nMissileID);
		// The missile is parented under NpcRoot with worldPositionStays false, so its local
		// transform stays as created.
		go.transform.SetParent(NpcManager.Instance.NpcRoot, false);
		Missile missile = go.AddComponent<Missile>();
		// Only exactly 1 counts as visible while waiting, so 2 gives false. This differs from
		// NpcObjVisible, which accepts any nonzero value.
		missile.Init(nX, nY, nZ, nIsVisibleOnWait == 1);
		s_Missiles[nMissileID] = missile;
	}

	public static void ShowMissile(int nMissileID)
	{
		Missile missile = FindMissile(nMissileID);
		if (missile != null)
		{
			// Makes the missile's object active; an unknown id is ignored.
			missile.gameObject.SetActive(true);
		}
	}

	public static void UpdateMissileRepresentHeight(int nMissileID, int nRepresentHeight)
	{
	}

	public static void OnLogicReptEvent(LogicRepEventDef eType, int nParam1, int nParam2, int nParam3, int nParam4)
	{
	}

	public static void ChangeNpcDir(int nNpcID, int nDir)
	{
		Find(nNpcID)?.ChangeLogicDir(nDir);
	}

	public static void ReceiveSpecialState(int nNpcID, int nState)
	{
		// Receive and Remove share UpdateSpecialState and differ only in the true or false flag.
		// nState is cast to SpeStateType without a range check.
		Find(nNpcID)?.UpdateSpecialState((GameDefine.SpeStateType)nState, true);
	}

	public static void RemoveSpecialState(int nNpcID, int nState)
	{
		Find(nNpcID)?.UpdateSpecialState((GameDefine.SpeStateType)nState, false);
	}

	// Times in milliseconds, alpha out of 255.
	public static void PlayNpcAfterImg(int nNpcID, int nLifeTime, int nAlpha, int nInterval, bool bLoop, bool bMissile)
	{
		Npc npc = Find(nNpcID);
		if (npc != null)
		{
			// The component is added on first use and reused afterwards, because StopNpcAfterImg
			// only disables it.
			if (npc.AfterimageEffect == null)
			{
				npc.AfterimageEffect = npc.gameObject.AddComponent<NpcAfterimageEffect>();
			}
			// For example, nLifeTime 500, nAlpha 128 and nInterval 100 become 0.5 s, about 0.50
			// and 0.1 s.
			npc.AfterimageEffect.Play(nLifeTime / 1000f, nAlpha / 255f, nInterval / 1000f, bLoop);
		}
	}

	public static void StopNpcAfterImg(int nNpcID)
	{
		Npc npc = Find(nNpcID);
		if (npc != null && npc.AfterimageEffect != null)
		{
			npc.AfterimageEffect.Stop();
		}
	}

	public static void PlayMissileAfterImg(int nMissileID, int nLifeTime, int nAlpha, int nInterval, bool bLoop, bool bMissile)
	{
		// Uses the same units as PlayNpcAfterImg. Here the values are set straight on a
		// MissileAfterimageEffect that is found or added on the missile.
		Missile missile = FindMissile(nMissileID);
		if (missile != null)
		{
			MissileAfterimageEffect effect = missile.GetComponent<MissileAfterimageEffect>() ?? missile.gameObject.AddComponent<MissileAfterimageEffect>();
			effect.shadowLifeTime = nLifeTime / 1000f;
			effect.shadowAlpha = nAlpha / 255f;
			effect.shadowInterval = nInterval / 1000f;
		}
	}

	public static void StopMissileAfterImg(int nMissileID)
	{
		Missile missile = FindMissile(nMissileID);
		if (missile != null)
		{
			// The component is removed outright, so the next PlayMissileAfterImg adds a fresh one.
			Object.Destroy(missile.GetComponent<MissileAfterimageEffect>());
		}
	}

	public static void BreakAction(int nNpcID, int nType, int nP1, int nP2, int nP3)
	{
	}

	public static void NpcMirrior(int nNpcID, int nMirrorId)
	{
	}

	public static void NpcFloatOffset(int nNpcID, int nNoOffset)
	{
	}
}
