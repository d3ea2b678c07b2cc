/// <summary>
/// Enums classifying NPCs by current action, part layer, blood and name display, kind, camp, flag
/// and effect slot, plus a record of cell positions.
/// </summary>
public enum KE_NPC_DOING
{
    do_none = 0,
    do_stand,
    do_run,
    do_skill,
    do_jump,
    do_death,
    do_revive,
    do_knockback,
    do_force_attack,	// 强制攻击
    do_rand_move,		// 随机走动
    do_runattack,		// 跑跳攻击攻击
    do_ctrl_run_attack,		// 逆向攻击控制
    do_common,			// 智能行为
    do_runattackmany,	// 跑跳顺劈攻击
    do_float,			// 悬浮攻击
    do_sit,				// 打坐
    do_run_skill,
    do_dance,
    do_teleport,
    do_down_roll,
    do_special_move,
    do_special_stand,
    do_special_move_mid,
    do_special_move_pre,
    do_hover,
    do_qingkung,
    do_swallow,
    do_special_lua_move,
    do_special_common,
    /// <summary>
    /// Sentinel equal to the action count: do_special_common is 28, so do_num is 29.
    /// </summary>
    do_num
}

public enum NpcPartLayerDef
{
    npc_part_layer_base = 0,	// 基础层级
    npc_part_layer_effect,		// 特效层级
    /// <summary>
    /// Layer count, 2, following base (0) and effect (1).
    /// </summary>
    npc_part_layer_count,		// 层级个数
}

public enum NpcBloodType
{
    /// <summary>
    /// Numbering starts at 1, so 0 matches no blood type and BLOOD_DEATH is 14.
    /// </summary>
    emNPC_BLOOD_FRIEND = 1,
    emNPC_BLOOD_ENEMY_NPC,
    emNPC_BLOOD_ENEMY_PLAYER,
    emNPC_BLOOD_KILLER_PLAYER,
    emNPC_BLOOD_TEAM_PLAYER,
    emNPC_BLOOD_EXERCISE_PLAYER,
    BLOOD_RED,
    BLOOD_YELLOW,
    BLOOD_GLOD,
    BLOOD_GREEN,
    BLOOD_BLUE,
    BLOOD_PURPLE,
    BLOOD_WHITE,
    BLOOD_DEATH,
};

public enum NpcNameType
{
    emNPC_NAME_DEFAULT = 0,
    emNPC_NAME_SELF,
    emNPC_NAME_FRIEND,
    emNPC_NAME_TEAM,
    emNPC_NAME_ENEMY_PLAYER,
    NAME_WHITE,
    NAME_GREEN,
    NAME_YELLO,
    NAME_PURPLE,
    NAME_RED,
};


public enum NpcKind
{
    /// <summary>
    /// -1 marks no kind and lies outside the 0-based kinds.
    /// </summary>
    npc_kind_none = -1,
    npc_kind_normal = 0,		// 普通NPC
    npc_kind_player = 1,		// Player
    npc_kind_dialoger = 2,	// 对话(任务)NPC
    npc_kind_partner  = 3,	// 侍从(说话气泡)NPC
    npc_kind_silencer = 4,	// 沉默NPC（npc对话框）
    npc_kind_silencer_nonename = 5,	// 沉默NPC（无对话框）有名字
    npc_kind_god = 6,
    npc_kind_mechanism = 7,
    npc_kind_sporter = 8,
	npc_kind_building = 9,	// 红花剿匪，建筑
    /// <summary>
    /// Counts kinds 0 through 9, so its value is 10.
    /// </summary>
    npc_kind_num,
};


public enum NpcCamp
{
    npc_camp_newbie = 0,		// 新手
    npc_camp_npc,				// NPC(对话、侍从)dwRelation=0;
    npc_camp_neutrality,		// 中立      各阵营均是敌对关系、pk可任意攻击 dwRelation = camp_instance_mask（0x4000000） |NPC_SERVER_SHOW_ONLY
    npc_camp_justice,			// 绝世	    各阵营均是敌对关系         dwRelation=camp_instance_mask |0x800
    npc_camp_evil,				// 义军		  各阵营均是敌对关系         dwRelation=camp_instance_mask |0x1000
    npc_camp_none,				// 激战	  各阵营中立---没有敌友关系 dwRelation=camp_instance_mask
    /// <summary>
    /// Six camps numbered 0 to 5 give npc_camp_num 6.
    /// </summary>
    npc_camp_num,
};

public enum NpcFlagType
{
    Head = 0,
    Foot,
    NPC_FLAG_TEST,
    NPC_FLAG_BOSS,
    NPC_FLAG_WORLD_BOSS,
    NPC_FLAG_GIFT_BOX,
    NPC_FLAG_ELIET_BOX,
    NPC_FLAG_FIELD_BOSS,
    NPC_FLAG_PERSON_BOSS,
    NPC_FLAG_TITLE,
    NPC_FLAG_AI,
    NPC_FLAG_TARO,
    /// <summary>
    /// TARO is 11, so 12 to 18 have no member; the next two follow as 20 and 21.
    /// </summary>
    NPC_FLAG_CUPBID = 19,
    NPC_FLAG_CUPBE_BID,
    NPC_FLAG_TASK_TARGET,
};

public enum NpcEffectSlot
{
	/// <summary>
	/// Slots start at 1, so Root is 4.
	/// </summary>
	Head = 1,
	Body,
	Foot,
	Root
}

public enum NpcEffectType
{
	Common = 0,
	Cast,
	Collision,
	/// <summary>
	/// Title is fixed at 4, leaving 3 without a member.
	/// </summary>
	Title = 4
}

/// <summary>
/// Plain record of int region, cell and world coordinates plus a Color value.
/// </summary>
public class JX1CellPos2XJCellPos
{
    public int RegionX;
    public int RegionY;
    public int CellX;
    public int CellY;
    public int WorldPosX;
    public int WorldPosY;
    public int Color;
}
