/*
 * Declares the shared vocabulary of the NPC representation layer. It holds bit masks and states
 * for NPC display parts, event ids for the int, long and string callback delegates, and frame- and
 * time-based task records. It also holds grid and region size constants, and small data holders
 * for assets, UI and per-tick samples. None of these types has methods.
 */
using System;
using UnityEngine;

/// <summary>
/// Each member is a separate bit, so members can be OR-combined. All (8191 = 2^13 − 1) is the OR of
/// all thirteen bits from 1 to 4096.
/// </summary>
public enum NpcRepresentMask
{
	Feature = 1,
	/// <summary>
	/// It takes the value 2 implicitly, one past Feature, which keeps it a distinct bit.
	/// </summary>
	Shadow,
	BloodBar = 4,
	HeadText = 8,
	FlyText = 16,
	BodyEffect = 32,
	FootEffect = 64,
	Sound = 128,
	Collider = 256,
	Arrow = 512,
	FightRange = 1024,
	LockRange = 2048,
	SkillCaster = 4096,
	All = 8191
}
public enum NpcRepresentState
{
	None,
	Creating,
	Ready
}
public enum NpcSeriesType
{
	emSERIES_NONE,
	emSERIES_METAL,
	emSERIES_WOOD,
	emSERIES_WATER,
	emSERIES_FIRE,
	emSERIES_EARTH
}
public delegate void OnEffectPlayEndEvent(EffectPlay GameObj, object Param);
public delegate void OnFinishLoadBundle(AssetBundle ab, object[] param);
/// <summary>
/// The xLua attribute lets a Lua function be bound to this delegate type.
/// </summary>
[XLua.CSharpCallLua]
public delegate bool OnPreResFinishHandler(GameObject obj, object param);
public delegate void OnPreloadResFinishHandler(object param);
public delegate int OnRepresentEvent(int nParam1, int nParam2, int nParam3, int nParam4, int nParam5, int nParam6, int nParam7, int nParam8, int nParam9, int nParam10);
public delegate int OnRepresentEvent64(long nParam1, long nParam2, long nParam3, long nParam4, long nParam5, long nParam6, long nParam7, long nParam8);
public delegate int OnRepresentEventStr(int nParam1, string strParam1, string strParam2);
public class PEFrameTask
{
	public string taskID;

	public int firstDelayFrame;

	public Action callback;

	public int delayFrame;

	public int count;
}
public class PETimeTask
{
	public string taskID;

	public float firstDelayTime;

	public Action callback;

	public float delayTime;

	public int count;
}
public enum PETimeTaskUnit
{
	Millisecond,
	Second,
	Minute,
	Hour,
	Day
}
/// <summary>
/// Ids are numbered from 0 in declaration order, so inserting a member renumbers every member after
/// it. reprent_event_count sits last and so equals the number of ids before it (65).
/// </summary>
public enum ReprentEventDef
{
	reprent_remove_npc,
	reprent_fly_char,
	reprent_create_missile,
	reprent_remove_missile,
	reprent_play_world_effect,
	reprent_play_npc_effect,
	reprent_clear_npc_effect,
	reprent_push_scene_shake,
	reprent_play_scene_shake,
	reprent_stop_scene_shake,
	reprent_play_common_shake,
	reprent_create_npc,
	reprent_npc_instant_dir,
	reprent_npc_crossfade,
	reprent_npc_pos_arrow_clear,
	reprent_game_scale,
	reprent_change_npc_size,
	reprent_npc_play_sound,
	reprent_npc_stop_sound,
	reprent_ms_play_sound,
	reprent_ms_stop_sound,
	reprent_play_sound,
	reprent_play_fb_shake,
	reprent_set_npc_color,
	reprent_clear_npc_color,
	reprent_change_npc_bright,
	reprent_set_npc_brighttime,
	reprent_set_shadow_active,
	reprent_set_npc_fightmode,
	reprent_retset_npc_pos,
	reprent_hide_npc,
	reprent_chang_npc_alpha,
	reprent_npc_leave_map,
	reprent_clear_npc_title,
	reprent_talk_init,
	reprent_npc_activate,
	reprent_npc_objvisible,
	reprent_set_npc_camp,
	reprent_modify_feature,
	reprent_set_npc_name_color_id,
	reprent_npc_master_npcid,
	reprent_is_stand_alone,
	reprent_missile_change_res,
	reprent_npc_init_info,
	reprent_npc_weapon_state,
	reprent_npc_part_visible,
	reprent_event_chain_lightning,
	reprent_event_curve_sword,
	reprent_action_event,
	reprent_event_stop_animation,
	reprent_event_play_animation,
	reprent_break_action,
	reprent_npc_mirrior,
	reprent_npc_float_offset,
	reprent_npc_changeDir,
	reprent_event_force_go_dir,
	reprent_add_scene_obstacle,
	reprent_receive_special_state,
	reprent_remove_special_state,
	reprent_play_afterimage,
	reprent_stop_afterimage,
	reprent_show_missile,
	reprent_update_missile_representheight,
	reprent_play_missile_afterimage,
	reprent_stop_missile_afterimage,
	reprent_event_count
}
/// <summary>
/// As with the int events, the trailing count member equals the number of ids before it, here 1.
/// </summary>
public enum ReprentEventDef64
{
	reprent64_fly_char,
	reprent64_event_count
}
/// <summary>
/// The trailing reprent_event_str_count equals the number of string event ids before it (11).
/// </summary>
public enum ReprentEventStrDef
{
	reprent_str_npc_name,
	reprent_str_guild_title,
	reprent_str_honor_title,
	reprent_str_spe_headworld,
	reprent_str_npc_title_name,
	reprent_str_npc_title_img,
	reprent_str_clear_spe_world,
	reprent_str_talk_bubble,
	reprent_str_head_word,
	reprent_str_kin_title,
	reprent_str_tong_title,
	reprent_event_str_count
}
public class RepresentPublic
{
	/// <summary>
	/// 256 = 1 &lt;&lt; 8, so the logical cell size equals 2 raised to this bit count.
	/// </summary>
	public const int CellLenghtBitNum = 8;

	public const int LogicCellWidthInXJ = 256;

	public const int LogicCellHeightInXJ = 256;

	/// <summary>
	/// These equal RegionGridWidthInJX1 × 32 (16 × 32 = 512) and RegionGridHeightInJX1 × 32 (32 ×
	/// 32 = 1024).
	/// </summary>
	public const int LogicRegionWidthInJX1 = 512;

	public const int LogicRegionHeightInJX1 = 1024;

	/// <summary>
	/// 8192 = LogicCellWidthInXJ × RegionGridWidthInXJ (256 × 32), and the height is computed the
	/// same way.
	/// </summary>
	public const int LogicRegionWidthInXJ = 8192;

	public const int LogicRegionHeightInXJ = 8192;

	public const float UnitToPixels = 100f;

	public const int Logic2RepresentWidthRate = 1;

	public const int Logic2RepresentHeightRate = 2;

	/// <summary>
	/// Each bit count gives the matching size as a power of two: 2^8 = 256 for MaxRegionRegion, and
	/// 2^5 = 32 for RegionGridInXJ.
	/// </summary>
	public const int MaxRegionWidthBitNum = 8;

	public const int MaxRegionHeightBitNum = 8;

	public const int RegionGridWidthBitNum = 5;

	public const int RegionGridHeightBitNum = 5;

	public const int RegionGridWidthInJX1 = 16;

	public const int RegionGridHeightInJX1 = 32;

	public const int RegionGridWidthInXJ = 32;

	public const int RegionGridHeightInXJ = 32;

	/// <summary>
	/// These are the ratios of the two grid sizes: width 32 / 16 = 2 and height 32 / 32 = 1.
	/// </summary>
	public const int RegionGridWidthTimesXJ2JX1 = 2;

	public const int RegionGridHeightTimesXJ2JX1 = 1;

	public const int MaxRegionRegionWidthInXJ = 256;

	public const int MaxRegionRegionHeightInXJ = 256;

	public const int SceneOcclusionAreaWidth = 5;

	public const int SceneOcclusionAreaHeight = 3;
}
public enum ResourceRecycleType
{
	Scene,
	Common
}
public class ResourceResult
{
	public object objResult;
}
[CreateAssetMenu]
public class RoleAsset : ScriptableObject
{
	public NpcAsset[] assets;
}
public class SceneObstacleFile : MonoBehaviour
{
	public TextAsset _Text;
}
public enum Separator
{
	Equals,
	Colon,
	EqualsReadable,
	ColonReadable
}
public class SpeStateInfo
{
	public int nStateID;

	public string strStateName;

	public string strHeadWord;
}
public class SpriteResouce
{
	public Sprite[] Sprites;

	public int UsedCount;
}
public enum StencilOption
{
	Off,
	Equal = 4
}
internal enum SubWorldCallbackType
{
	/// <summary>
	/// Numbering starts at 1, so 0 names no callback type.
	/// </summary>
	emLoadMap = 1,
	emBindPlayerObj
}
public enum TwoSideOption
{
	TwoSide,
	Off = 2
}
public class UIBubbleText : MonoBehaviour
{
	public int layerIdx;

	public EmojiText _BubbleText;

	public float _BubbleHideTime;
}
public class UISortingsOrderTemplate
{
	public readonly string m_szUIName;

	public readonly int m_nSortingOrder;

	public readonly bool m_isAffectedBySystemBack;

	public readonly bool m_enablePreload;
}
public class UIViewSound : MonoBehaviour
{
	public int OpenID;

	public int CloseID;
}
public struct XPositionFrameData
{
	public double m_lfTickCount;

	public float m_fX;

	public float m_fY;

	public float m_fZ;

	public bool m_bForce;
}
public struct XSimpleFrameData
{
	public double m_lfTickCount;

	public float m_fValue;
}
