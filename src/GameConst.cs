namespace GM.Param
{
	/// <summary>
	/// Constants fixed for this build of the client.
	/// </summary>
	public static class GameConst
	{
		/// <summary>
		/// The client goes through the login flow before it enters the game.
		/// </summary>
		public static bool GameLogin = true;
	}
}
