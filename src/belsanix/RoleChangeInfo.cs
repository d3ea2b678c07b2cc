using System.Collections.Generic;

namespace belsanix
{
    /// <summary>
    /// A role logging in or out, with the role and the time of the login.
    /// </summary>
    public class RoleChangeInfo : BaseEvent
    {
        public const string kEventType_Login = "login";

        public const string kEventType_Logout = "logout";

        public RoleInfo role;

        public long time;

        public RoleChangeInfo(int code, string eventType, RoleInfo role)
        {
            this.code = code;
            this.eventName = eventType;
            this.role = role;
        }

        public RoleChangeInfo(int code, string eventType, RoleInfo role, Dictionary<string, object> ext, long time) : this(code, eventType, role)
        {
            this.ext = ext;
            this.time = time;
        }
    }
}
