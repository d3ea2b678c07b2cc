/// <summary>
/// The models of the current scene.
/// </summary>
public static class ModelManager
{
	public static SceneScroll _SceneScroll;
}
