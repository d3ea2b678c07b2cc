namespace Game.Common;

/// <summary>
/// A zone of the map; Area_poly is the polygon kind.
/// </summary>
public class Area
{
}
