/// <summary>
/// The draw layers of display objects: the top layer and the one players are drawn on.
/// </summary>
public static class DisplayObject
{
	public static string TopLayer { get; private set; }

	public static string PlayerLayer { get; private set; }

	public static void SetupLayers(string szTopLayer, string szPlayerLayer)
	{
		TopLayer = szTopLayer;
		PlayerLayer = szPlayerLayer;
	}
}
