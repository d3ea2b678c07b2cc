/*
 * Receives presentation events from native code through three callbacks and routes each one to a
 * GRepresentHandler method by looking it up in a table. OnEevent, OnEevent64 and OnEeventStr each
 * take an event type plus a fixed-width argument list: ten ints, eight longs, or one int and two
 * strings. The type is checked against the matching enum's TOTAL member and then used as an index
 * into a static delegate array. The chosen wrapper unpacks the positional arguments, sometimes
 * dropping, inverting or converting some of them, before it calls the handler. Array position is
 * the only link between a type number and its wrapper, so each array must stay in step with its
 * enum.
 */
using UnityEngine;
using XLua;
using static CppApi;

/// <summary>
/// The xLua attribute marks the class for access from Lua scripts. The callbacks and the public
/// wrappers can therefore also be reached from script, not only from native code.
/// </summary>
[LuaCallCSharp(GenFlag.No)]
public static class RepresentEvent
{
	/// <summary>
	/// Native code calls this static method through a function pointer of the named delegate type.
	/// Under AOT builds, the attribute is what lets such a callback be marshalled, so it must stay
	/// on the method and the method must stay static.
	/// </summary>
	[MonoPInvokeCallback(typeof(CppApi.RepresentEventDelegate))]
	public static int OnEevent(int nType, int nParam1, int nParam2, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		// The enum cast is used only for the comparison with REPE_TOTAL, and the raw int is what
		// indexes m_EventType. Slot 0 and the gap slots hold null, so those types fall through to
		// return 0, as do types at or above the bound. For example, a type of 45 inside the bound
		// reaches CreateNpc with nParam1 to nParam10 in order.
		if ((RepresentEventDef)nType < RepresentEventDef.REPE_TOTAL && RepresentEvent.m_EventType[nType] != null)
		{
			// The wrapper's result goes back to native code. Every wrapper in the table returns 0,
			// so the caller cannot tell a handled event from an ignored one by this value.
			return RepresentEvent.m_EventType[nType](nParam1, nParam2, nParam3, nParam4, nParam5, nParam6, nParam7, nParam8, nParam9, nParam10);
		}
		return 0;
	}

	/// <summary>
	/// This is the 64-bit path for events whose values may not fit in an int. It has eight long
	/// arguments instead of ten ints, and its table fills only slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(CppApi.RepresentEventDelegate64))]
	public static int OnEevent64(int nType, long nParam1, long nParam2, long nParam3, long nParam4, long nParam5, long nParam6, long nParam7, long nParam8)
	{
		// This is the same bounds-and-null check as the int path, but against REPE64.REPE_TOTAL
		// and m_EventType64. Type 1 reaches OnFlyChar, and type 0 or any unfilled type returns 0.
		if ((REPE64)nType < REPE64.REPE_TOTAL && RepresentEvent.m_EventType64[nType] != null)
		{
			return RepresentEvent.m_EventType64[nType](nParam1, nParam2, nParam3, nParam4, nParam5, nParam6, nParam7, nParam8);
		}
		return 0;
	}

	/// <summary>
	/// This is the string path: one int, which the wrappers treat as an NPC id, and two strings
	/// marshalled from native code. The strings are passed on unchanged, including when they are
	/// null.
	/// </summary>
	[MonoPInvokeCallback(typeof(CppApi.RepresentEventStrDelegate))]
	public static int OnEeventStr(int nType, int nParam1, string strParam1, string strParam2)
	{
		// Types are checked against RepresentEventStrDef.REPE_STR_TOTAL. Only slots 1 to 8 of
		// m_EventStrType hold wrappers, and any other type returns 0.
		if ((RepresentEventStrDef)nType < RepresentEventStrDef.REPE_STR_TOTAL && RepresentEvent.m_EventStrType[nType] != null)
		{
			return RepresentEvent.m_EventStrType[nType](nParam1, strParam1, strParam2);
		}
		return 0;
	}

	/// <summary>
	/// This forwards all ten values unchanged. HideNpc calls the same handler method with an
	/// inverted flag, so both event types end up in one visibility routine.
	/// </summary>
	public static int NpcObjVisible(int nNpcID, int nVisible, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		GRepresentHandler.NpcObjVisible(nNpcID, nVisible, nParam3, nParam4, nParam5, nParam6, nParam7, nParam8, nParam9, nParam10);
		return 0;
	}

	public static int NpcActivate(int nNpcID, int nParam2, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		GRepresentHandler.NpcActivate(nNpcID, nParam2, nParam3, nParam4, nParam5, nParam6, nParam7, nParam8, nParam9, nParam10);
		return 0;
	}

	public static int NpcLeaveMap(int nNpcID, int nParam2, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		GRepresentHandler.NpcLeaveMap(nNpcID, nParam2, nParam3, nParam4, nParam5, nParam6, nParam7, nParam8, nParam9, nParam10);
		return 0;
	}

	public static int ChangeNpcAlpha(int nNpcID, int nAlphaValue, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		// The third argument is replaced with a float zero, so nParam3 from native code never
		// reaches the handler. Only nParam4 to nParam10 pass through after the id and alpha.
		GRepresentHandler.ChangeNpcAlpha(nNpcID, nAlphaValue, 0f, nParam4, nParam5, nParam6, nParam7, nParam8, nParam9, nParam10);
		return 0;
	}

	/// <summary>
	/// This is private and, within this class, referenced only from m_EventType. It is reachable
	/// only by dispatch through OnEevent, unlike the public wrappers, which script can also call.
	/// </summary>
	private static int SetNpcCamp(int nNpcID, int nCamp, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		GRepresentHandler.SetNpcCamp(nNpcID, nCamp, nParam3, nParam4, nParam5, nParam6, nParam7, nParam8, nParam9, nParam10);
		return 0;
	}

	/// <summary>
	/// Here the ten slots carry named resource ids rather than spare parameters. The position of
	/// each id in the native call must match this parameter order exactly.
	/// </summary>
	public static int NpcModifyFeature(int nNpcID, int nNpcResID, int nBodyResID, int nWeaponResID, int nMantleResID, int nHorseResID, int nHeadResID, int nWindResID, int nWeaponEffectResID, int nSex)
	{
		GRepresentHandler.NpcModifyFeature(nNpcID, nNpcResID, nBodyResID, nWeaponResID, nMantleResID, nHorseResID, nHeadResID, nWindResID, nWeaponEffectResID, nSex);
		return 0;
	}

	private static int RetsetNpcPos(int nNpcID, int nParam2, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		GRepresentHandler.RetsetNpcPos(nNpcID, nParam2, nParam3, nParam4, nParam5, nParam6, nParam7, nParam8, nParam9, nParam10);
		return 0;
	}

	private static int SetNpcFightMode(int nNpcID, int nFightMode, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		GRepresentHandler.SetNpcFightMode(nNpcID, nFightMode, nParam3, nParam4, nParam5, nParam6, nParam7, nParam8, nParam9, nParam10);
		return 0;
	}

	/// <summary>
	/// This has the OnRepresentEventStr shape. The NPC id comes from the string callback's int and
	/// both strings go straight through; it sits at slot 1 of m_EventStrType.
	/// </summary>
	private static int SetNpcHonorTitle(int nNpcID, string szTitle, string szColor)
	{
		GRepresentHandler.SetNpcHonorTitle(nNpcID, szTitle, szColor);
		return 0;
	}

	/// <summary>
	/// This is slot 2 of the string table. It takes the same argument shape as the kin and tong
	/// variants, which differ only in the handler method they call.
	/// </summary>
	private static int SetNpcGuildTitle(int nNpcID, string szKinOrTongName, string szCareerName)
	{
		GRepresentHandler.SetNpcGuildTitle(nNpcID, szKinOrTongName, szCareerName);
		return 0;
	}

	private static int SetNpcKinTitle(int nNpcID, string szKinOrTongName, string szCareerName)
	{
		GRepresentHandler.SetNpcKinTitle(nNpcID, szKinOrTongName, szCareerName);
		return 0;
	}

	private static int SetNpcTongTitle(int nNpcID, string szKinOrTongName, string szCareerName)
	{
		GRepresentHandler.SetNpcTongTitle(nNpcID, szKinOrTongName, szCareerName);
		return 0;
	}

	private static int SetMapStandAlone(int nStandAlone, int nParam2, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		GRepresentHandler.SetMapStandAlone(nStandAlone, nParam2, nParam3, nParam4, nParam5, nParam6, nParam7, nParam8, nParam9, nParam10);
		return 0;
	}

	/// <summary>
	/// This is not keyed by NPC. The first three values are a missile id, a resource id and a
	/// template id, and all ten are forwarded.
	/// </summary>
	private static int MissileChangeRes(int nMissileID, int nResID, int nMissileTemplateID, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		GRepresentHandler.MissileChangeRes(nMissileID, nResID, nMissileTemplateID, nParam4, nParam5, nParam6, nParam7, nParam8, nParam9, nParam10);
		return 0;
	}

	private static int NpcRepInitInfo(int nNpcID, int nKind, int nBloodStyle, int nSeries, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		GRepresentHandler.NpcRepInitInfo(nNpcID, nKind, nBloodStyle, nSeries, nParam5, nParam6, nParam7, nParam8, nParam9, nParam10);
		return 0;
	}

	private static int ChainLightning(int nMissileID, int nNpcId, int nSoltId, int nEnemySoltId, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		GRepresentHandler.ChainLightning(nMissileID, nNpcId, nSoltId, nEnemySoltId, nParam5, nParam6, nParam7, nParam8, nParam9, nParam10);
		return 0;
	}

	/// <summary>
	/// The first five values name a missile, its launching NPC, two timing values and a slot id.
	/// All ten are forwarded in order.
	/// </summary>
	private static int CurveWord(int nMissileID, int nLaunchNpcId, int nStartLifeTime, int nWaitTime, int nSlotId, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		GRepresentHandler.CurveWord(nMissileID, nLaunchNpcId, nStartLifeTime, nWaitTime, nSlotId, nParam6, nParam7, nParam8, nParam9, nParam10);
		return 0;
	}

	private static int NpcPartVisible(int nNpcID, int nPart, int nVisible, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		GRepresentHandler.NpcPartVisible(nNpcID, nPart, nVisible, nParam4, nParam5, nParam6, nParam7, nParam8, nParam9, nParam10);
		return 0;
	}

	private static int NpcWeaponState(int nNpcID, int nWeaponState, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		GRepresentHandler.NpcWeaponState(nNpcID, nWeaponState, nParam3, nParam4, nParam5, nParam6, nParam7, nParam8, nParam9, nParam10);
		return 0;
	}

	private static int SetNpcMasterNpcID(int nNpcID, int nMasterNpcID, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		GRepresentHandler.SetNpcMasterNpcID(nNpcID, nMasterNpcID, nParam3, nParam4, nParam5, nParam6, nParam7, nParam8, nParam9, nParam10);
		return 0;
	}

	private static int SetNpcNameColorID(int nNpcID, int nColorID, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		GRepresentHandler.SetNpcNameColorID(nNpcID, nColorID, nParam3, nParam4, nParam5, nParam6, nParam7, nParam8, nParam9, nParam10);
		return 0;
	}

	private static int SetNpcRepName(int nNpcID, string szName, string szParam2)
	{
		// Only the id and the name are forwarded, and the second string from native code is
		// dropped.
		GRepresentHandler.SetNpcRepName(nNpcID, szName);
		return 0;
	}

	private static int SetNpcTitleName(int nNpcID, string szTitle, string szColorInfo)
	{
		GRepresentHandler.SetNpcTitleName(nNpcID, szTitle, szColorInfo);
		return 0;
	}

	private static int SetNpcTitleImg(int nNpcID, string szImgAltlas, string szImgPrefix)
	{
		GRepresentHandler.SetNpcTitleImg(nNpcID, szImgAltlas, szImgPrefix);
		return 0;
	}

	/// <summary>
	/// The duration arrives as a string and is passed on as a string; no number is parsed here.
	/// </summary>
	private static int BubbleTalk(int nNpcID, string szContent, string szDuration)
	{
		GRepresentHandler.BubbleTalk(nNpcID, szContent, szDuration);
		return 0;
	}

	private static int ForceGoDir(int nParam1, int nParam2, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		// Only nParam1 is forwarded, and it goes to OnShakeScene rather than to a method of the
		// wrapper's own name. The other nine values are ignored.
		GRepresentHandler.OnShakeScene(nParam1);
		return 0;
	}

	private static int AddSceneObstacle(int nParam1, int nParam2, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		// Only the first value is used. A native caller that puts data in nParam2 to nParam10 has
		// it discarded.
		GRepresentHandler.AddSceneObstacle(nParam1);
		return 0;
	}

	/// <summary>
	/// This forwards all ten values. nAct is passed as the handler's second argument, with no
	/// interpretation here.
	/// </summary>
	public static int ClearNpcTitle(int nNpcID, int nAct, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		GRepresentHandler.ClearNpcTitle(nNpcID, nAct, nParam3, nParam4, nParam5, nParam6, nParam7, nParam8, nParam9, nParam10);
		return 0;
	}

	public static int InitTalk(int nNpcID, int nTemplateId, int nMapTemplateId, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		GRepresentHandler.InitTalk(nNpcID, nTemplateId, nMapTemplateId, nParam4, nParam5, nParam6, nParam7, nParam8, nParam9, nParam10);
		return 0;
	}

	public static int SetShadowActive(int nNpcID, int nActive, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		// The int flag becomes a bool by a test for greater than zero. Values of 1 or 5 give true,
		// and 0 or -1 give false.
		GRepresentHandler.SetShadowActive(nNpcID, nActive > 0);
		return 0;
	}

	public static int SetNpcBrightTime(int nNpcID, int nBright, int nTime, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		// Only the id, brightness and time reach the handler, and nParam4 to nParam10 are dropped.
		GRepresentHandler.SetNpcBrightTime(nNpcID, nBright, nTime);
		return 0;
	}

	public static int ChangeNpcBright(int nNpcID, int nBright, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		// As in ChangeNpcAlpha, the third argument is replaced by a float zero. nParam3 is
		// discarded while nParam4 to nParam10 pass through.
		GRepresentHandler.ChangeNpcBright(nNpcID, nBright, 0f, nParam4, nParam5, nParam6, nParam7, nParam8, nParam9, nParam10);
		return 0;
	}

	public static int SetNpcColor(int nNpcID, int nColorID, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		GRepresentHandler.SetNpcColor(nNpcID, nColorID, nParam3, nParam4, nParam5, nParam6, nParam7, nParam8, nParam9, nParam10);
		return 0;
	}

	public static int ClearNpcColor(int nNpcID, int nColorID, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		GRepresentHandler.ClearNpcColor(nNpcID, nColorID, nParam3, nParam4, nParam5, nParam6, nParam7, nParam8, nParam9, nParam10);
		return 0;
	}

	/// <summary>
	/// This is keyed by sound id rather than NPC id. The missile and NPC sound wrappers that follow
	/// take the owner id first and the sound id second.
	/// </summary>
	public static int PlaySound(int nSoundID, int nParam2, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		GRepresentHandler.PlaySound(nSoundID, nParam2, nParam3, nParam4, nParam5, nParam6, nParam7, nParam8, nParam9, nParam10);
		return 0;
	}

	public static int MissileStopSound(int nMissileID, int nSoundID, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		GRepresentHandler.MissileStopSound(nMissileID, nSoundID, nParam3, nParam4, nParam5, nParam6, nParam7, nParam8, nParam9, nParam10);
		return 0;
	}

	public static int MissilePlaySound(int nMissileID, int nSoundID, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		GRepresentHandler.MissilePlaySound(nMissileID, nSoundID, nParam3, nParam4, nParam5, nParam6, nParam7, nParam8, nParam9, nParam10);
		return 0;
	}

	public static int NpcStopSound(int nNpcID, int nSoundID, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		GRepresentHandler.NpcStopSound(nNpcID, nSoundID, nParam3, nParam4, nParam5, nParam6, nParam7, nParam8, nParam9, nParam10);
		return 0;
	}

	public static int NpcPlaySound(int nNpcID, int nSoundID, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		GRepresentHandler.NpcPlaySound(nNpcID, nSoundID, nParam3, nParam4, nParam5, nParam6, nParam7, nParam8, nParam9, nParam10);
		return 0;
	}

	public static int ChangeNpcSize(int nNpcID, int nSize, int nSpeed, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		// Only id, size and speed are forwarded, and the remaining seven slots are ignored.
		GRepresentHandler.ChangeNpcSize(nNpcID, nSize, nSpeed);
		return 0;
	}

	public static int SetGameWorldScale(int nScale, int nParam2, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		// The scale arrives as an int and is forwarded unchanged with the nine other values. Any
		// unit conversion is left to the handler.
		GRepresentHandler.SetGameWorldScale(nScale, nParam2, nParam3, nParam4, nParam5, nParam6, nParam7, nParam8, nParam9, nParam10);
		return 0;
	}

	public static int ClearPosArrow(int nParam1, int nParam2, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		// This ignores every argument and just calls the parameterless handler.
		GRepresentHandler.ClearPosArrow();
		return 0;
	}

	public static int NpcActCrossFade(int nNpcID, int nCrossFade, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		GRepresentHandler.NpcActCrossFade(nNpcID, nCrossFade, nParam3, nParam4, nParam5, nParam6, nParam7, nParam8, nParam9, nParam10);
		return 0;
	}

	public static int NpcInstantDir(int nNpcID, int nDir, int nSpeed, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		// Only id, direction and speed are forwarded.
		GRepresentHandler.NpcInstantDir(nNpcID, nDir, nSpeed);
		return 0;
	}

	public static int CreateNpc(int nNpcID, int nX, int nY, int nNpcResID, int nKind, int nIsMePlayer, int nBloodStyle, int nNotShowShadowAndTalkType, int nParam9, int nParam10)
	{
		// Eight values are forwarded and nParam9 and nParam10 are dropped. nIsMePlayer is passed
		// as a raw int, not reduced to a bool.
		GRepresentHandler.CreateNpc(nNpcID, nX, nY, nNpcResID, nKind, nIsMePlayer, nBloodStyle, nNotShowShadowAndTalkType);
		return 0;
	}

	public static int PlayFrontBackShake(int nShake, int nSpeed, int nCount, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		// This forwards shake strength, speed and count, plus the seven spare slots, unchanged;
		// PlayCommonShake has the same layout.
		GRepresentHandler.PlayFrontBackShake(nShake, nSpeed, nCount, nParam4, nParam5, nParam6, nParam7, nParam8, nParam9, nParam10);
		return 0;
	}

	public static int PlayCommonShake(int nShake, int nSpeed, int nCount, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		GRepresentHandler.PlayCommonShake(nShake, nSpeed, nCount, nParam4, nParam5, nParam6, nParam7, nParam8, nParam9, nParam10);
		return 0;
	}

	public static int StopSceneShake(int nParam1, int nParam2, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		GRepresentHandler.StopSceneShake(nParam1, nParam2, nParam3, nParam4, nParam5, nParam6, nParam7, nParam8, nParam9, nParam10);
		return 0;
	}

	public static int PlaySceneShake(int nFrame, int nSpeed, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		GRepresentHandler.PlaySceneShake(nFrame, nSpeed, nParam3, nParam4, nParam5, nParam6, nParam7, nParam8, nParam9, nParam10);
		return 0;
	}

	public static int PushSceneShake(int nPosX, int nPosY, int nPosZ, int nSpeed, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		// The three position values are not forwarded. The handler gets nSpeed followed by nParam5
		// to nParam10, seven arguments in all, so the handler's first parameter lines up with the
		// fourth native value.
		GRepresentHandler.PushSceneShake(nSpeed, nParam5, nParam6, nParam7, nParam8, nParam9, nParam10);
		return 0;
	}

	public static int RemoveNpcEffect(int nNpcID, int nResId, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		// Only the NPC id and the effect resource id are passed; the other eight slots are unused.
		GRepresentHandler.RemoveNpcEffect(nNpcID, nResId);
		return 0;
	}

	public static int ActionEvent(int nNpcID, int nEvtName, int nP1, int nP2, int nP3, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		// Five values reach the handler: the id, an event name carried as an int, and three extra
		// parameters. nParam6 to nParam10 are dropped.
		GRepresentHandler.ActionEvent(nNpcID, nEvtName, nP1, nP2, nP3);
		return 0;
	}

	public static int StopFeatureAnimation(int nNpcId, int n2, int n3, int n4, int n5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		// This passes the first five values unchanged, and PlayFeatureAnimation uses the same
		// five-value layout.
		GRepresentHandler.StopFeatureAnimation(nNpcId, n2, n3, n4, n5);
		return 0;
	}

	public static int PlayFeatureAnimation(int nNpcId, int n2, int n3, int n4, int n5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		GRepresentHandler.PlayFeatureAnimation(nNpcId, n2, n3, n4, n5);
		return 0;
	}

	public static int PlayNpcEffect(int nNpcID, int nEffectResID, int nType, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		// This forwards all ten values. nType is the third argument and is not interpreted here.
		GRepresentHandler.PlayNpcEffect(nNpcID, nEffectResID, nType, nParam4, nParam5, nParam6, nParam7, nParam8, nParam9, nParam10);
		return 0;
	}

	public static int PlayWorldEffect(int nEffectID, int nX, int nY, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		// The world effect is placed by the nX and nY values, with no NPC id. All ten values are
		// forwarded.
		GRepresentHandler.PlayWorldEffect(nEffectID, nX, nY, nParam4, nParam5, nParam6, nParam7, nParam8, nParam9, nParam10);
		return 0;
	}

	public static int RemoveMissile(int nMissileID, int nParam2, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		// Only the missile id is used.
		GRepresentHandler.RemoveMissile(nMissileID);
		return 0;
	}

	public static int RemoveRepNpc(int nNpcID, int nParam2, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		// Three values are forwarded: the id plus nParam2 and nParam3, passed through without
		// interpretation.
		GRepresentHandler.RemoveRepNpc(nNpcID, nParam2, nParam3);
		return 0;
	}

	/// <summary>
	/// The NPC id and the value are passed on as longs (a value may pass 2^31); the other values
	/// are cast to int.
	/// </summary>
	public static int OnFlyChar(long nNpcID, long nType, long nValue, long nParam4, long nParam5, long nParam6, long nParam7, long nParam8)
	{
		// The casts are unchecked in the default context, so a long above the int range keeps only
		// its low 32 bits. For example, 2^32 + 5 in nType arrives as 5. Only nNpcID and nValue
		// keep their full width.
		GRepresentHandler.OnFlyChar(nNpcID, (int)nType, nValue, (int)nParam4, (int)nParam5, (int)nParam6, (int)nParam7, (int)nParam8);
		return 0;
	}

	public static int OnCreateMissile(int nMissileID, int nX, int nY, int nZ, int nLaunchNpcID, int nRepresentHeightOffset, int nIsVisibleOnWait, int nMoveKind, int nParam9, int nParam10)
	{
		// The wait-visibility flag is normalised so that only exactly 1 gives 1. A value of 2 or
		// -1 becomes 0, as does 0.
		GRepresentHandler.CreateMissile(nMissileID, nX, nY, nZ, nLaunchNpcID, nRepresentHeightOffset, (nIsVisibleOnWait == 1) ? 1 : 0, nMoveKind);
		return 0;
	}

	public static int OnShowMissile(int nMissileID, int nParam2, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		// Only the missile id is forwarded, and the other nine slots are ignored.
		GRepresentHandler.ShowMissile(nMissileID);
		return 0;
	}

	public static int OnUpdateMissileRepresentHeight(int nMissileID, int nRepresentHeight, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		// The second value is passed as the new height with no scaling.
		GRepresentHandler.UpdateMissileRepresentHeight(nMissileID, nRepresentHeight);
		return 0;
	}

	public static int HideNpc(int nNpcID, int nHide, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		// This inverts the flag into a visibility value for NpcObjVisible. nHide of 0 or -1 gives
		// 1 (shown), and nHide of 1 or more gives 0 (hidden). The rest of the arguments pass
		// through unchanged.
		GRepresentHandler.NpcObjVisible(nNpcID, (nHide <= 0) ? 1 : 0, nParam3, nParam4, nParam5, nParam6, nParam7, nParam8, nParam9, nParam10);
		return 0;
	}

	/// <summary>
	/// This is not in any dispatch table, so native events cannot reach it through OnEevent. It
	/// takes a typed LogicRepEventDef and up to four ints, each defaulting to 0 when omitted.
	/// </summary>
	public static int OnLogicReptEvent(LogicRepEventDef eType, int nParam1 = 0, int nParam2 = 0, int nParam3 = 0, int nParam4 = 0)
	{
		GRepresentHandler.OnLogicReptEvent(eType, nParam1, nParam2, nParam3, nParam4);
		return 0;
	}

	public static int ChangeNpcDir(int nNpcID, int nDir, int nP1, int nP2, int nP3, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		// Only the id and direction are forwarded. Unlike NpcInstantDir, no speed is passed.
		GRepresentHandler.ChangeNpcDir(nNpcID, nDir);
		return 0;
	}

	public static int ReceiveSpecialState(int nNpcID, int nState, int nP1, int nP2, int nP3, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		// This passes the id and state number. The three extra values in nP1 to nP3 are ignored,
		// as they are in RemoveSpecialState.
		GRepresentHandler.ReceiveSpecialState(nNpcID, nState);
		return 0;
	}

	public static int RemoveSpecialState(int nNpcID, int nState, int nP1, int nP2, int nP3, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		GRepresentHandler.RemoveSpecialState(nNpcID, nState);
		return 0;
	}

	public static int PlayAfterimage(int nNpcID, int nLifeTime, int nAlpha, int nInterval, int nP3, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		// The fifth value becomes a bool only when it equals 1, so 2 gives false. The last
		// argument is a constant false that native code cannot set.
		GRepresentHandler.PlayNpcAfterImg(nNpcID, nLifeTime, nAlpha, nInterval, nP3 == 1, false);
		return 0;
	}

	public static int StopAfterimage(int nNpcID, int P0, int P1, int P2, int nP3, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		// Only the NPC id is used; P0 to P2 and nP3 are ignored.
		GRepresentHandler.StopNpcAfterImg(nNpcID);
		return 0;
	}

	public static int PlayMissileAfterimage(int nMissileID, int nLifeTime, int nAlpha, int nInterval, int nP3, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		// This is the missile counterpart of PlayAfterimage, with the same rule for nP3 and the
		// same constant false last argument.
		GRepresentHandler.PlayMissileAfterImg(nMissileID, nLifeTime, nAlpha, nInterval, nP3 == 1, false);
		return 0;
	}

	public static int StopMissileAfterimage(int nMissileID, int P0, int P1, int P2, int nP3, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		// Only the missile id is used.
		GRepresentHandler.StopMissileAfterImg(nMissileID);
		return 0;
	}

	public static int BreakAction(int nNpcID, int nType, int nP1, int nP2, int nP3, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		// Five values are forwarded: id, type and three extra parameters.
		GRepresentHandler.BreakAction(nNpcID, nType, nP1, nP2, nP3);
		return 0;
	}

	public static int NpcMirrior(int nNpcID, int nMirrorId, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		// This passes the NPC id and a mirror id; the other eight slots are unused.
		GRepresentHandler.NpcMirrior(nNpcID, nMirrorId);
		return 0;
	}

	public static int NpcFloatOffset(int nNpcID, int nNoOffset, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10)
	{
		// Only the id and the offset flag are passed, and the flag is forwarded as a raw int.
		GRepresentHandler.NpcFloatOffset(nNpcID, nNoOffset);
		return 0;
	}

	/// <summary>
	/// Array position is the event type number, so inserting or removing an entry shifts every
	/// later mapping. The array has 75 slots, 0 to 74. Slots 0, 9 to 12, 22 to 25, 59 and 64 are
	/// null, and OnEevent returns 0 for them. For example, slot 45 is CreateNpc and slot 63 is
	/// HideNpc.
	/// </summary>
	private static RepresentEvent.OnRepresentEvent[] m_EventType = new RepresentEvent.OnRepresentEvent[]
	{
		null,
		new RepresentEvent.OnRepresentEvent(RepresentEvent.NpcObjVisible),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.NpcActivate),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.NpcLeaveMap),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.ChangeNpcAlpha),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.SetNpcCamp),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.NpcModifyFeature),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.RetsetNpcPos),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.SetNpcFightMode),
		null,
		null,
		null,
		null,
		new RepresentEvent.OnRepresentEvent(RepresentEvent.SetMapStandAlone),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.MissileChangeRes),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.NpcRepInitInfo),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.ChainLightning),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.CurveWord),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.NpcPartVisible),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.NpcWeaponState),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.SetNpcMasterNpcID),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.SetNpcNameColorID),
		null,
		null,
		null,
		null,
		new RepresentEvent.OnRepresentEvent(RepresentEvent.ForceGoDir),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.AddSceneObstacle),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.ClearNpcTitle),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.InitTalk),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.SetShadowActive),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.SetNpcBrightTime),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.ChangeNpcBright),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.SetNpcColor),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.ClearNpcColor),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.PlaySound),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.MissileStopSound),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.MissilePlaySound),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.NpcStopSound),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.NpcPlaySound),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.ChangeNpcSize),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.SetGameWorldScale),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.ClearPosArrow),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.NpcActCrossFade),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.NpcInstantDir),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.CreateNpc),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.PlayFrontBackShake),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.PlayCommonShake),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.StopSceneShake),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.PlaySceneShake),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.PushSceneShake),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.RemoveNpcEffect),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.ActionEvent),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.StopFeatureAnimation),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.PlayFeatureAnimation),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.PlayNpcEffect),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.PlayWorldEffect),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.RemoveMissile),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.RemoveRepNpc),
		null,
		new RepresentEvent.OnRepresentEvent(RepresentEvent.OnCreateMissile),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.OnShowMissile),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.OnUpdateMissileRepresentHeight),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.HideNpc),
		null,
		new RepresentEvent.OnRepresentEvent(RepresentEvent.ChangeNpcDir),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.ReceiveSpecialState),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.RemoveSpecialState),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.PlayAfterimage),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.StopAfterimage),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.PlayMissileAfterimage),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.StopMissileAfterimage),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.BreakAction),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.NpcMirrior),
		new RepresentEvent.OnRepresentEvent(RepresentEvent.NpcFloatOffset)
	};

	/// <summary>
	/// Two slots: 0 is null and 1 is OnFlyChar. The indices follow REPE64, and any type past 1 that
	/// passes the bound check still needs a slot here.
	/// </summary>
	private static RepresentEvent.OnRepresentEvent64[] m_EventType64 = new RepresentEvent.OnRepresentEvent64[]
	{
		null,
		new RepresentEvent.OnRepresentEvent64(RepresentEvent.OnFlyChar)
	};

	/// <summary>
	/// Nine slots indexed by RepresentEventStrDef. Slot 0 is null and slots 1 to 8 run from the
	/// honor title through BubbleTalk, in order.
	/// </summary>
	private static RepresentEvent.OnRepresentEventStr[] m_EventStrType = new RepresentEvent.OnRepresentEventStr[]
	{
		null,
		new RepresentEvent.OnRepresentEventStr(RepresentEvent.SetNpcHonorTitle),
		new RepresentEvent.OnRepresentEventStr(RepresentEvent.SetNpcGuildTitle),
		new RepresentEvent.OnRepresentEventStr(RepresentEvent.SetNpcKinTitle),
		new RepresentEvent.OnRepresentEventStr(RepresentEvent.SetNpcTongTitle),
		new RepresentEvent.OnRepresentEventStr(RepresentEvent.SetNpcRepName),
		new RepresentEvent.OnRepresentEventStr(RepresentEvent.SetNpcTitleName),
		new RepresentEvent.OnRepresentEventStr(RepresentEvent.SetNpcTitleImg),
		new RepresentEvent.OnRepresentEventStr(RepresentEvent.BubbleTalk)
	};

	/// <summary>
	/// This is the shape of the int-event wrappers: ten positional ints and an int result. Each
	/// wrapper decides which positions it uses.
	/// </summary>
	private delegate int OnRepresentEvent(int nParam1, int nParam2, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10);

	/// <summary>
	/// This is the shape of the 64-bit wrappers, with eight longs. It matches OnEevent64's
	/// parameters after the type.
	/// </summary>
	private delegate int OnRepresentEvent64(long nParam1, long nParam2, long nParam3, long nParam4, long nParam5, long nParam6, long nParam7, long nParam8);

	/// <summary>
	/// This is the shape of the string wrappers: one int and two strings, matching OnEeventStr's
	/// parameters after the type.
	/// </summary>
	private delegate int OnRepresentEventStr(int nParam1, string strParam1, string strParam2);
}
