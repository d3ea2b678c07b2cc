/*
 * A BaseEvent whose code is fixed to OpType.Action_FunCodeUse, carrying the given event name, a
 * scope and a FunCodeInfo.
 */
namespace belsanix
{
    public class FunCodeUseInfo : BaseEvent
    {
        public string scope;

        public FunCodeInfo funCode;

        public FunCodeUseInfo(string eventName, string scope, FunCodeInfo funCode)
        {
            this.code = OpType.Action_FunCodeUse;
            this.eventName = eventName;
            this.scope = scope;
            this.funCode = funCode;
        }
    }
}
