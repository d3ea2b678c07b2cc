namespace Game.Common;

/// <summary>
/// The one instance of a manager, made on first use: the project's Singleton under this name.
/// </summary>
public class ManagedSingleton<T> : ZALRARIX.Singleton<T> where T : new()
{
}
