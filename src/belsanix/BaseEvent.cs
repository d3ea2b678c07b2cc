namespace belsanix
{
    /// <summary>
    /// A report of something that happened, named by the event.
    /// </summary>
    public class BaseEvent : BaseInfo
    {
        public string eventName;
    }
}
