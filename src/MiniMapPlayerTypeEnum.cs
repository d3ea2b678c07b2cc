/// <summary>
/// Player marker types on the minimap; Null is -1 and marks no type, None (0) a disabled marker.
/// </summary>
public enum MiniMapPlayerTypeEnum
{
    Null = -1,
    None = 0,
    MainPlayer = 1,
    Friend,
    Enemy,
    Team,
}
