/// <summary>
/// Player marker types on the minimap; Null is -1 and marks no type.
/// </summary>
public enum MiniMapPlayerTypeEnum
{
    Null = -1,
    Friend = 0,
    Enemy,
    Team,
}
