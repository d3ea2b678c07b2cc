/// <summary>
/// Bits of the special-state word the core sends.
/// </summary>
public static class NpcSpecState
{
	public const int Wound = 1;

	public static bool ContainsFlag(int nFlag, int nState)
	{
		return (nState & nFlag) != 0;
	}
}
