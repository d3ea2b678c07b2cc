/// <summary>
/// Game events that Global.Trigger.EventTrigger hands to EventManager's bus; numbered past EventId's,
/// which share the bus, so that no listener of one gets the other.
/// </summary>
public enum EGameEvent
{
    eGameEvent_ClickUI = 1000,
}
