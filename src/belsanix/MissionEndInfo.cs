/*
 * A BaseEvent whose event name is always onMissionEnd. The code, result, mission ID and name are
 * stored just as the caller gives them.
 */
namespace belsanix
{
    public class MissionEndInfo : BaseEvent
    {
        public string missionResult;

        public string missionId;

        public string missionName;

        public MissionEndInfo(int code, string missionResult, string missionId, string missionName)
        {
            this.code = code;
            this.eventName = "onMissionEnd";
            this.missionResult = missionResult;
            this.missionId = missionId;
            this.missionName = missionName;
        }
    }
}
