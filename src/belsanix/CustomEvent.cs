namespace belsanix
{
    /// <summary>
    /// A game-defined event: its id and description (its values go in ext).
    /// </summary>
    public class CustomEvent : BaseEvent
    {
        public string eventId;

        public string eventDesc;

        public CustomEvent(int code, string eventName, string eventId, string eventDesc)
        {
            this.code = code;
            this.eventName = eventName;
            this.eventId = eventId;
            this.eventDesc = eventDesc;
        }
    }
}
