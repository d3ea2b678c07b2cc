using UnityEngine;

public class NpcDef
{
    /// <summary>
    /// Maps a logical direction index to the represented sprite direction; callers index it
    /// directly, so it must be filled and cover every logical direction they pass.
    /// </summary>
    public static int[] LogicDirToRepDir;
}
