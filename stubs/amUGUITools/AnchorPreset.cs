// Stand-in for the amUGUITools UI helper (not served by NuGet): the anchor presets the game names.
public enum AnchorPreset
{
	TopRight,
}
