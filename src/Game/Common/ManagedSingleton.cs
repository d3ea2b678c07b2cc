namespace Game.Common;

/// <summary>
/// The one instance of a manager, made on first use.
/// </summary>
public class ManagedSingleton<T> where T : new()
{
	private static T _instance;

	public static T Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new T();
			}
			return _instance;
		}
	}
}
