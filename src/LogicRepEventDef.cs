/*
 * Event IDs numbered 0 to 3; logic_reprent_count is 4, their count.
 */
using UnityEngine;

public enum LogicRepEventDef
{
	logic_rep_skill_state_finish,
	logic_rep_load_map_finish,
	logic_rep_feature_finish,
	logic_rep_npc_do_common,
	logic_reprent_count
}
