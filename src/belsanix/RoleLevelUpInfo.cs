/*
 * A BaseEvent named onRoleLevelUp that stores the given code, the level and the extra dictionary,
 * which is kept by reference and not copied.
 */
using System.Collections.Generic;

namespace belsanix
{
    public class RoleLevelUpInfo : BaseEvent
    {
        public int roleLevel;

        public RoleLevelUpInfo(int code, int roleLevel, Dictionary<string, object> ext)
        {
            this.code = code;
            this.eventName = "onRoleLevelUp";
            this.roleLevel = roleLevel;
            this.ext = ext;
        }
    }
}
