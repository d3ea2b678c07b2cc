/// <summary>
/// The draw layers of display objects: the top layer and the one players are drawn on. The
/// headless build draws nothing, so setting them up does nothing.
/// </summary>
public static class DisplayObject
{
	public static void SetupLayers(string szTopLayer, string szPlayerLayer)
	{
	}
}
