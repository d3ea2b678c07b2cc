// Stand-in for the XG SDK's version facts that the signed requests carry.
namespace ZALRARIX
{
	public static class SYVORO
	{
		public static string finalUnityVersion
		{
			get { return UnityEngine.Application.unityVersion; }
		}
	}
}
