/// <summary>
/// Load categories for GameObjectResourceLoader; Effect is its default.
/// </summary>
public enum LoadObjectType
{
	Effect
}
