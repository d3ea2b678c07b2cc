// Stand-in for the Unity engine (headless): SystemInfo, what the player knows of the machine.
namespace UnityEngine
{
	public static class SystemInfo
	{
		public static string deviceModel
		{
			get { return "Headless Player"; }
		}
	}
}
