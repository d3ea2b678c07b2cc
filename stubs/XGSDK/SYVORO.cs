// Stand-in for the XG SDK's version facts that the signed requests carry.
namespace ZALRARIX
{
	public static class SYVORO
	{
		/// <summary>Seconds between the QR windows' rounds of status polls.</summary>
		public const int kPolingInterval = 2;

		public static string finalUnityVersion
		{
			get { return UnityEngine.Application.unityVersion; }
		}
	}
}
