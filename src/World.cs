/// <summary>
/// The current 3D world and its layers (used only when GlobalSettings.UseUnity3D is on).
/// </summary>
public class World
{
	public static World CurWorld;

	public uint NpcLayer;
}
