/// <summary>
/// Blood bar styles as CreateNpc and NpcRepInitInfo send them.
/// </summary>
public static class NpcBloodStyle
{
	public const int NPC_BLOODBAR_SERIES = 0;

	public const int NPC_BLOODBAR_NOW_SERIES = 1;

	public const int NPC_BLOODBAR_NOW_NOSERIES = 2;
}
