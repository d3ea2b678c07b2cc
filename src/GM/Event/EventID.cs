/// <summary>
/// Events fired through GM.Event.EventManager.
/// </summary>
public enum EventID
{
    InitLuaInterfaceStart,
    InitLuaInterfaceEnd,
}
