/*
 * Carries a push message's id, process, after-open value and type, plus a device token, alias and
 * alias type, all as settable strings; unlike the other types here it derives from BaseEvent.
 */
namespace belsanix
{
    public class PushInfo : BaseEvent
    {

        public string MsgId
        {
            get; set;
        }

        public string Process
        {
            get; set;
        }

        public string AfterOpen
        {
            get; set;
        }

        public string DeviceToken
        {
            get; set;
        }

        public string Alias
        {
            get; set;
        }

        public string AliasType
        {
            get; set;
        }

        public string MsgType
        {
            get; set;
        }

    }
}
