/// <summary>
/// The 64-bit events' numbers, slots of RepresentEvent.m_EventType64.
/// </summary>
public enum REPE64
{
	REPE_FlyChar = 1,
	REPE_TOTAL = 2
}
