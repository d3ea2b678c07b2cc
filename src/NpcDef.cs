using UnityEngine;

public class NpcDef
{
    /// <summary>
    /// Maps a logical direction index to the represented sprite direction (GameDefine.Direction),
    /// the turn Npc.ChangeLogicDir makes: (8 - logic) % 8.
    /// </summary>
    public static int[] LogicDirToRepDir = { 0, 7, 6, 5, 4, 3, 2, 1 };
}
