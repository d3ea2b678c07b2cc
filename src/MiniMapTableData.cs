namespace Game.Table
{
    /// <summary>
    /// A row of the minimap table: one minimap material of a scene and its odds (in percent) of
    /// being picked.
    /// </summary>
    public class MiniMapTableData
    {
        public uint nID;
        public uint nSceneID;
        public float nMiniMapOdds;
        public string szName;
    }
}
