/// <summary>
/// Missile representation settings: whether an effect's strip turns with the missile's flight.
/// </summary>
public class MissileDef
{
	public enum DirectionAdjust
	{
		None,
		FollowDir,
	}
}
