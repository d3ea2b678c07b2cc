namespace ZALRARIX
{
    /// <summary>
    /// The role the game reports to the channel (enter game, level up, pay, questionnaire).
    /// </summary>
    public class RoleInfo
    {
        public int roleId;
        public string roleName;
        public int roleLevel;
        public int serverId;
        public string serverName;
        public int zoneId;
        public int roleSex;
        public int roleVipLevel;
        public string guildName;
    }
}
