namespace belsanix
{
    /// <summary>
    /// A step of the channel SDK's init or login (success, failure, cancel, timeout) with the time it
    /// took in milliseconds, empty when unknown.
    /// </summary>
    public class InitEventInfo : BaseEvent
    {
        public string msg;

        public string channelCode;

        public string runTime;

        public InitEventInfo(string eventName, string msg, string channelCode, string runTime = "")
        {
            this.code = OpType.Action_InitEvent;
            this.eventName = eventName;
            this.msg = msg;
            this.channelCode = channelCode;
            this.runTime = runTime;
        }
    }
}
