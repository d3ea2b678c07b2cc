/// <summary>
/// The x-ray image effect that shows characters behind scenery, on for maps that ask for it.
/// </summary>
public static class ImageEffectXray
{
	public static bool Enabled { get; private set; }

	public static void EnableXrayEffect(bool bEnable)
	{
		Enabled = bEnable;
	}
}
