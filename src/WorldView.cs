/// <summary>
/// The view of the world: hidden while a map loads, drawn again once it is in.
/// </summary>
public class WorldView
{
	public bool Visible { get; private set; }

	public void SetVisible(bool bVisible)
	{
		Visible = bVisible;
	}

	public void WorldRender()
	{
		Visible = true;
	}
}
