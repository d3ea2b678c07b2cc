/// <summary>
/// The bundle a managed resource comes from, and the index of its child bundle (-1 for none).
/// </summary>
public class ManagedBundle
{
	public string name;

	public int child = -1;

	public int GetChildren()
	{
		return child >= 0 ? 1 : 0;
	}
}
