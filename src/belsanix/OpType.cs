namespace belsanix
{
    /// <summary>
    /// The type codes of the reports whose callers give none (the others pass theirs).
    /// </summary>
    public static class OpType
    {
        public const int Action_Heartbeat = 1;

        public const int Action_FunCodeUse = 2;

        public const int Action_OnMissionEnd = 3;

        public const int Action_OnPay = 4;

        public const int Action_InitEvent = 9;

        public const int Action_OnAccountRegister = 13;
    }
}
