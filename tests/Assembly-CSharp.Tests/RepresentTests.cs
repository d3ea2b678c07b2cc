using UnityEngine;
using Xunit;

/// <summary>
/// The native core's represent events and blocks reaching the NPCs: RepresentEvent's entry points
/// (registered by GameClient's init) called by the core stand-in, NpcManager and Npc run by the
/// player loop.
/// </summary>
public class RepresentTests
{
	static void CreateNpc(int nNpcID, int nX, int nY, int nResID, NpcKind kind, bool bIsMe, int nBloodStyle, int nNotShowShadowAndTalkType)
	{
		CppApi.SendRepresentEvent((int)RepresentEventDef.REPE_CreateNpc, nNpcID, nX, nY, nResID, (int)kind, bIsMe ? 1 : 0, nBloodStyle, nNotShowShadowAndTalkType);
	}

	static void RemoveNpc(int nNpcID)
	{
		CppApi.SendRepresentEvent((int)RepresentEventDef.REPE_RemoveRepNpc, nNpcID);
	}

	[Fact]
	public void CoreCreatesThePlayerAndTwoNpcsAndRemovesOne()
	{
		TestGame.Boot();
		CreateNpc(101, 640, 1280, 1, NpcKind.npc_kind_player, true, NpcBloodStyle.NPC_BLOODBAR_SERIES, 0);
		CreateNpc(102, 64, 128, 101, NpcKind.npc_kind_normal, false, NpcBloodStyle.NPC_BLOODBAR_NOW_SERIES, 3 << 1);
		CreateNpc(103, 0, 64, 102, NpcKind.npc_kind_dialoger, false, NpcBloodStyle.NPC_BLOODBAR_NOW_NOSERIES, 1);
		Player.RunFrames(3);

		Npc me = NpcManager.Instance.GetNpc(101);
		Npc monster = NpcManager.Instance.GetNpc(102);
		Npc talker = NpcManager.Instance.GetNpc(103);
		Assert.Same(me, NpcManager.MyNpc);
		Assert.True(me.m_bIsMe);
		Assert.False(monster.m_bIsMe);
		Assert.Equal(new[] { 101, 102, 103 }, new[] { me.m_nNpcID, monster.m_nNpcID, talker.m_nNpcID });
		Assert.Equal(new[] { (int)NpcKind.npc_kind_player, (int)NpcKind.npc_kind_normal, (int)NpcKind.npc_kind_dialoger }, new[] { me.m_nKind, monster.m_nKind, talker.m_nKind });
		Assert.Equal(new[] { 0, 1, 2 }, new[] { me.m_nBloodStyle, monster.m_nBloodStyle, talker.m_nBloodStyle });
		Assert.True(me.IsPlayerKind());
		Assert.False(monster.IsPlayerKind());
		Assert.Equal(3, monster.m_nTalkType);
		foreach (Npc npc in new[] { me, monster, talker })
			Assert.Same(NpcManager.Instance.NpcRoot, npc.transform.parent);
		// The logic position (64 units a cell) becomes the NPC's place on the map's x/z plane.
		Assert.Equal(new Vector3(10f, 0f, 20f), me.transform.localPosition);
		// Each NPC's own head text, except a blood style 2 NPC's; a shadow unless the core hides it.
		Assert.NotNull(me._HeadTextUI);
		Assert.NotNull(monster._HeadTextUI);
		Assert.Null(talker._HeadTextUI);
		Assert.Same(me.transform, me.ShadowAnimator.transform.parent);
		Assert.Same(monster.transform, monster.ShadowAnimator.transform.parent);
		Assert.Null(talker.ShadowAnimator);

		RemoveNpc(102);
		Player.RunFrames(1);
		Assert.Null(NpcManager.Instance.GetNpc(102));
		Assert.True(monster == null);
		Assert.Same(talker, NpcManager.Instance.GetNpc(103));

		RemoveNpc(101);
		RemoveNpc(103);
		Player.RunFrames(1);
		Assert.Null(NpcManager.MyNpc);
	}

	[Fact]
	public void NpcFollowsItsBlockOverFramesAndReportsItsPositionBack()
	{
		TestGame.Boot();
		CreateNpc(201, 192, 320, 101, NpcKind.npc_kind_normal, false, NpcBloodStyle.NPC_BLOODBAR_NOW_SERIES, 2 << 1);
		Npc npc = NpcManager.Instance.GetNpc(201);
		// The core's block holds the NPC where it made it.
		CppApi.WriteNpcRepresentData(npc.m_RepDataPtr, new NpcRepresentData { m_nX = 192, m_nY = 320 });
		CppApi.SendRepresentEvent((int)RepresentEventDef.REPE_NpcActivate, 201);
		Player.RunFrames(2);
		// Shown: its blood bar and head text are made.
		Assert.True(npc.bRepresent);
		Assert.NotNull(npc.transform.Find("BloodBar"));
		Assert.NotNull(npc._HeadTextUI);
		// The position it shows goes back to the core, in the core's units.
		Assert.True(CppApi.GetNpcRepresentPos(201, out CppApi.NpcReportedPos pos));
		Assert.Equal(192f, pos.fX);
		Assert.Equal(320f, pos.fZ);
		// Template 101 rides: the core gets the rider's height from the template table.
		Assert.Equal(0.5f, pos.fY);

		for (int frame = 1; frame <= 3; frame++)
		{
			NpcRepresentData data = new NpcRepresentData { m_nX = 192 + 64 * frame, m_nY = 320, m_nDir = frame, m_nCurHP = 100 - 10 * frame, m_nMaxHP = 100, m_byDoing = (byte)KE_NPC_DOING.do_run, m_nSpeed = 10 * frame, m_byBloodType = (byte)frame };
			CppApi.WriteNpcRepresentData(npc.m_RepDataPtr, data);
			Player.RunFrames(1);
			Assert.Equal(data.m_nX, npc.m_RepData.m_nX);
			Assert.Equal(data.m_nCurHP, npc.m_RepData.m_nCurHP);
			Assert.Equal(data.m_nMaxHP, npc.m_RepData.m_nMaxHP);
			Assert.Equal(data.m_nSpeed, npc.m_RepData.m_nSpeed);
			Assert.Equal(data.m_byDoing, npc.m_RepData.m_byDoing);
		}

		// A turn to logic direction 2 shows the NPC facing right, in the block too.
		CppApi.SendRepresentEvent((int)RepresentEventDef.REPE_ChangeNpcDir, 201, 2);
		Assert.Equal(GameDefine.Direction.Right, npc._CurRepresentDir);
		Assert.Equal((int)GameDefine.Direction.Right, npc.m_RepData.m_nDir);
		CppApi.SendRepresentEvent((int)RepresentEventDef.REPE_ChangeNpcDir, 201, 0);
		Assert.Equal(GameDefine.Direction.Bottom, npc._CurRepresentDir);
		// It shows where the block last put it, behind by the buffer's delay, and tells the core.
		Player.RunFrames(2);
		Assert.Equal(6f, npc.transform.localPosition.x, 2);
		Assert.Equal(5f, npc.transform.localPosition.z, 2);
		Assert.True(CppApi.GetNpcRepresentPos(201, out pos));
		Assert.Equal(384f, pos.fX, 0);
		// Dying clears the hit-back flag in the block too.
		CppApi.WriteNpcRepresentData(npc.m_RepDataPtr, new NpcRepresentData { m_nX = 384, m_nY = 320, nHitBackFlag = 1 });
		Player.RunFrames(1);
		npc.Die();
		Assert.Equal(0, npc.m_RepData.nHitBackFlag);

		RemoveNpc(201);
		Player.RunFrames(1);
	}

	[Fact]
	public void IntLongAndStringEventsReachTheRightNpc()
	{
		TestGame.Boot();
		CreateNpc(301, 0, 0, 101, NpcKind.npc_kind_normal, false, NpcBloodStyle.NPC_BLOODBAR_NOW_SERIES, 1);
		CreateNpc(302, 64, 0, 102, NpcKind.npc_kind_normal, false, NpcBloodStyle.NPC_BLOODBAR_NOW_SERIES, 1);
		Npc npc = NpcManager.Instance.GetNpc(301);
		Npc other = NpcManager.Instance.GetNpc(302);
		// Bit 93 of the block's byte flags: once activated, the NPC floats the numbers the core sends.
		NpcRepresentData data = default;
		data.nBytesFlag[11] = 1 << 5;
		CppApi.WriteNpcRepresentData(npc.m_RepDataPtr, data);
		Player.RunFrames(1);
		CppApi.SendRepresentEvent((int)RepresentEventDef.REPE_NpcActivate, 301);
		Player.RunFrames(1);
		NpcFlyText flyText = npc.m_FlyTextUI;

		// Int events.
		CppApi.SendRepresentEvent((int)RepresentEventDef.REPE_SetNpcFightMode, 301, 1);
		CppApi.SendRepresentEvent((int)RepresentEventDef.REPE_SetNpcMasterNpcID, 301, 302);
		Assert.Equal(1, npc.m_nFightMode);
		Assert.Equal(302, npc.m_nMasterNpcID);
		Assert.Equal(0, other.m_nFightMode);

		// A fly number past 2^31 arrives whole.
		CppApi.SendRepresentEvent64((int)REPE64.REPE_FlyChar, 301, (long)GameDefine.NPC_FLYCHAR_TYPE.emNPC_FLYCHAR_TYPE_HURT_NORMAL, 3000000000L);
		Player.RunFrames(1);
		Assert.Equal("3000000000", flyText.GetComponentInChildren<UnityEngine.UI.Text>().text);

		// String events: a bubble for its duration, names and titles.
		CppApi.SendRepresentEventStr((int)RepresentEventStrDef.REPE_STR_BubbleTalk, 301, "Over here!", "5");
		Assert.Equal("Over here!", npc._HeadTextUI._Bubble._BubbleText.text);
		Assert.Equal(Time.time + 5f, npc._HeadTextUI._Bubble._BubbleHideTime);
		CppApi.SendRepresentEventStr((int)RepresentEventStrDef.REPE_STR_SetNpcRepName, 301, "Li Bai", null);
		CppApi.SendRepresentEventStr((int)RepresentEventStrDef.REPE_STR_SetNpcHonorTitle, 301, "Hero", "3");
		CppApi.SendRepresentEventStr((int)RepresentEventStrDef.REPE_STR_SetNpcGuildTitle, 301, "Wudang", "Elder");
		CppApi.SendRepresentEventStr((int)RepresentEventStrDef.REPE_STR_SetNpcTitleName, 301, "Swordsman", "2");
		Assert.Equal("Li Bai", npc.GetOriName());
		Assert.Equal("Hero", Field<string>(npc, "_HonorTitle"));
		Assert.Equal("3", Field<string>(npc, "_HonorColor"));
		Assert.Equal("Wudang", Field<string>(npc, "_TongTitle"));
		Assert.True(npc._IsFriend);
		Assert.Equal("Swordsman", Field<string>(npc, "_Title"));
		Assert.Equal(2, Field<int>(npc, "_TitleColorID"));
		Assert.Null(Field<string>(other, "_HonorTitle"));
		Assert.False(other._IsFriend);

		// Events for an id the core never created, or of a type past the tables, change nothing.
		Assert.Equal(0, CppApi.SendRepresentEvent((int)RepresentEventDef.REPE_SetNpcFightMode, 999, 1));
		Assert.Equal(0, CppApi.SendRepresentEvent64((int)REPE64.REPE_FlyChar, 999, 1, 5));
		Assert.Equal(0, CppApi.SendRepresentEventStr((int)RepresentEventStrDef.REPE_STR_BubbleTalk, 999, "x", "1"));
		Assert.Equal(0, CppApi.SendRepresentEvent((int)RepresentEventDef.REPE_TOTAL, 301, 2));
		Player.RunFrames(1);
		Assert.Single(flyText.GetComponentsInChildren<UnityEngine.UI.Text>());
		Assert.Equal(1, npc.m_nFightMode);

		RemoveNpc(301);
		RemoveNpc(302);
		Player.RunFrames(1);
	}

	static T Field<T>(Npc npc, string name)
	{
		return (T)typeof(Npc).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(npc);
	}
}
