// Stand-in for the maker's survey SDK: the SDK kinds a questionnaire service is set up for.
namespace Questionnaire
{
	public class SDKServiceBase
	{
		public enum KsSdkType
		{
			DesktopSDK,
		}
	}
}
