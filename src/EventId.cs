/// <summary>
/// Ids that EventManager.dispatchEvent sends on the event bus.
/// </summary>
public enum EventId
{
	DeviceOrientationChange,
	Notify,
}
