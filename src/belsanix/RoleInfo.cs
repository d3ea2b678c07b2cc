using System.Collections.Generic;

namespace belsanix
{
    /// <summary>
    /// The role as the reports carry it: its attributes by name (roleId, roleName, roleLevel...),
    /// to which the SDK adds its own (isRoleRegister, phoneInfo).
    /// </summary>
    public class RoleInfo : Dictionary<string, object>
    {
        public string RoleId
        {
            get
            {
                object roleId;
                return TryGetValue("roleId", out roleId) && roleId != null ? roleId.ToString() : null;
            }
        }
    }
}
