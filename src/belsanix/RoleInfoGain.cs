namespace belsanix
{
    /// <summary>
    /// A role registered (isRoleRegister 1) with the role.
    /// </summary>
    public class RoleInfoGain : BaseEvent
    {
        public int isRoleRegister;

        public RoleInfo role;

        public RoleInfoGain(int code, int isRoleRegister, RoleInfo role)
        {
            this.code = code;
            this.eventName = "onRoleRegister";
            this.isRoleRegister = isRoleRegister;
            this.role = role;
        }
    }
}
