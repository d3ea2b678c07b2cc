/// <summary>
/// The x-ray image effect that shows characters behind scenery, on for maps that ask for it; the
/// headless build draws no image effects.
/// </summary>
public static class ImageEffectXray
{
	public static void EnableXrayEffect(bool bEnable)
	{
	}
}
