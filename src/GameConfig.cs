/// <summary>
/// The client's display configuration; the safe-area settings set Landscape for devices played turned.
/// </summary>
public class GameConfig
{
	public static readonly GameConfig Instance = new GameConfig();

	public bool Landscape;
}
