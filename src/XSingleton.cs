namespace CrossTown
{
	/// <summary>
	/// One instance of T for the whole client, made on first use: the project's Singleton under
	/// this name.
	/// </summary>
	public abstract class XSingleton<T> where T : new()
	{
		public static T singleton => ZALRARIX.Singleton<T>.Instance;
	}
}
