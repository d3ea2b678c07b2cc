/*
 * Numeric notification IDs for game events, from init and connection states to NPC talk range and
 * boss changes.
 */
using UnityEngine;

public enum EVENT_NOTIFY
{
	emNOTIFY_GAME_INIT_FINISH = 0,		// 游戏的逻辑数据全部加载完成了
	emNOTIFY_GATEWAY_CONNECT = 1,			// 和网关刚连接上
	emNOTIFY_GATEWAY_CONNECT_LOST = 2,	// 和网关丢失连接
	emNOTIFY_SERVER_LIST_DONE = 3,		// 收到服务器列表
	emNOTIFY_SERVER_CONNECT = 4,			// 已连接到服务器
	emNOTIFY_SERVER_CONNECT_LOST = 5,		// 和服务器丢失连接
	emNOTIFY_SYNC_ROLE_LIST_DONE = 6,		// 收到角色列表
	emNOTIFY_SYNC_PLAYER_DATA_END = 7,	//服务器同步角色数据完成
	emNOTIFY_CHANGE_PLAYER_MP = 221,		// 法术改变
	emNOTIFY_LOCALIZE_CHANGE = 999,

	/// <summary>
	/// Explicit values are sparse (7, 221, 999, 10216 and up), so members are not consecutive and
	/// none works as a count.
	/// </summary>
	emNOTIFY_QUALITY_SETTING_CHANGED = 10216,
	emNOTIFY_HUD_LEFTFRAMEEXT_HIDE = 10217,	// 隐藏魔盒
	emNOTIFY_BOSS_HP = 10323,
	emNOTIFY_BOSS_ATTACKED = 10332,
	emNOTIFY_NPC_IN_TALK_RANGE = 10401,
	emNOTIFY_NPC_NOT_IN_TALK_RANGE = 10402,
	emNOTIFY_BOSS_INSIDE = 10501,
	emNOTIFY_BOSS_OUTSIDE = 10502,
};
