/*
 * Holds one player role's descriptive data as plain settable values: identity, level, server and
 * zone placement, party, gender, current mission and quest, two in-game ages and a free-form extra
 * string. The class does no validation or derivation, so whatever a caller stores is read back
 * unchanged. One shared object can be reached through the static Instance field.
 */
namespace Questionnaire
{
    public class QRoleInfo
    {
        /// <summary>
        /// Nothing in this class assigns Instance, so it stays null until some caller sets it, and
        /// readers should check for null first.
        /// </summary>
        public static QRoleInfo Instance;


        /// <summary>
        /// The fields have no initializers, so an unset string reads as null rather than an empty
        /// string, and an unset int reads as 0.
        /// </summary>
        private string account;
        private string roleId;
        private string roleType;
        private int roleLevel;
        private int roleVipLevel;
        private string serverId;
        private string zoneId;
        private string roleName;
        private string serverName;
        private string zoneName;
        private string partyName;
        private string gender;
        private string missionId;
        private string missionName;
        /// <summary>
        /// AgeInGame and AccountAgeInGame are plain ints with no unit or range enforced, so
        /// negative values are accepted as given.
        /// </summary>
        private int ageInGame;
        private int accountAgeInGame;
        private string roleFigure;
        private string questId;
        private string questName;
        private string ext;

        public string Account { get => account; set => account = value; }
        public string RoleId { get => roleId; set => roleId = value; }
        public string RoleType { get => roleType; set => roleType = value; }
        public int RoleLevel { get => roleLevel; set => roleLevel = value; }
        public int RoleVipLevel { get => roleVipLevel; set => roleVipLevel = value; }
        public string ServerId { get => serverId; set => serverId = value; }
        public string ZoneId { get => zoneId; set => zoneId = value; }
        public string RoleName { get => roleName; set => roleName = value; }
        public string ServerName { get => serverName; set => serverName = value; }
        public string ZoneName { get => zoneName; set => zoneName = value; }
        public string PartyName { get => partyName; set => partyName = value; }
        public string Gender { get => gender; set => gender = value; }
        public string MissionId { get => missionId; set => missionId = value; }
        public string MissionName { get => missionName; set => missionName = value; }
        public int AgeInGame { get => ageInGame; set => ageInGame = value; }
        public int AccountAgeInGame { get => accountAgeInGame; set => accountAgeInGame = value; }
        public string RoleFigure { get => roleFigure; set => roleFigure = value; }
        public string QuestId { get => questId; set => questId = value; }
        public string QuestName { get => questName; set => questName = value; }
        public string Ext { get => ext; set => ext = value; }
    }
}
