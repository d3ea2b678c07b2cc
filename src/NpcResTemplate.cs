namespace Config
{
	/// <summary>
	/// One NPC template's representation: heights of the rider, mantle and sitting pose, and
	/// whether it is played by a player.
	/// </summary>
	public class NpcResTemplate
	{
		public int ResID;

		public bool RideToggle;

		public float RideHeight;

		public bool MantleToggle;

		public float MantleHeight;

		public bool SitToggle;

		public float SitHeight;

		public bool JoyconPlayer;
	}
}
