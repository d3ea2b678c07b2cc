namespace Game.Data
{
    /// <summary>
    /// The local player's data: the scene the player is in.
    /// </summary>
    public class PlayerDataManager
    {
        public static readonly PlayerDataManager Instance = new PlayerDataManager();

        public int CurSceneID;
    }
}
