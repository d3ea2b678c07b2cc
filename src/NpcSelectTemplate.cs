namespace Config
{
	/// <summary>
	/// How a selected NPC shows: its effect and the colours for the player and for others.
	/// </summary>
	public class NpcSelectTemplate
	{
		public string Effect;

		public int Color;

		public int MeColor;
	}
}
