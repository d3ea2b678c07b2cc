/// <summary>
/// Client-wide switches: the 2D client runs without the 3D world and its cell colliders.
/// </summary>
public static class GlobalSettings
{
	public static bool UseUnity3D = false;

	public static bool UseUnity3DCellCollider = false;
}
