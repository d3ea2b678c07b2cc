/*
 * Carries a mission's id, name, times done and the role's current power as plain settable
 * properties.
 */
using UnityEngine;

namespace belsanix
{
    public class MissionInfo : BaseInfo
    {
        public string MissionId
        {
            get; set;
        }

        public string MissionName
        {
            get; set;
        }

        public int DoMissionTimes
        {
            get; set;
        }

        public int RoleCurrentPower
        {
            get; set;
        }
    }
}
