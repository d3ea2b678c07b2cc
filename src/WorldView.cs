/// <summary>
/// The view of the world: hidden while a map loads, drawn again once it is in. The headless build
/// draws nothing, so both do nothing.
/// </summary>
public class WorldView
{
	public void SetVisible(bool bVisible)
	{
	}

	public void WorldRender()
	{
	}
}
