namespace HotUpdate
{
	/// <summary>
	/// The client versions the app config's "Ver" names.
	/// </summary>
	public static class GClientVersion
	{
		public const int VER_CN = 1;
		public const int VER_INNER = 2;
		public const int VER_INNERG = 3;
	}
}
