/// <summary>
/// The draw layers of display objects; the headless player draws none.
/// </summary>
public static class DisplayObject
{
	public static void SetupLayers(string szTopLayer, string szPlayerLayer)
	{
	}
}
