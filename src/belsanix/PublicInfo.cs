using System.Collections.Generic;

namespace belsanix
{
    /// <summary>
    /// A report with no fields of its own beyond an account, or a mission's id and name.
    /// </summary>
    public class PublicInfo : BaseEvent
    {
        public string accountId;

        public string id;

        public string name;

        public PublicInfo(int code, string eventName)
        {
            this.code = code;
            this.eventName = eventName;
        }

        public PublicInfo(int code, string eventName, string accountId, Dictionary<string, object> ext) : this(code, eventName)
        {
            this.accountId = accountId;
            this.ext = ext;
        }

        public PublicInfo(int code, string eventName, string id, string name) : this(code, eventName)
        {
            this.id = id;
            this.name = name;
        }
    }
}
