/// <summary>
/// How a manually aimed skill is aimed: a direction from the caster, or an area placed within range.
/// </summary>
public class SkillCaster
{
	public enum SkillCasterType
	{
		Dir,
		Aoe,
	}
}
