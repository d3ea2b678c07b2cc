/// <summary>
/// What an NPC part animator plays for: its part.
/// </summary>
public class NpcAnimatorData
{
	public GameDefine.PlayerPart Part;
}
