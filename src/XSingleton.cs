namespace CrossTown
{
	/// <summary>
	/// One instance of T for the whole client, made on first use.
	/// </summary>
	public abstract class XSingleton<T> where T : new()
	{
		private static T s_Instance;

		public static T singleton
		{
			get
			{
				if (s_Instance == null)
				{
					s_Instance = new T();
				}
				return s_Instance;
			}
		}
	}
}
