// Stand-in for the XG SDK: the argument keys of the generic method calls.
namespace XGSDK
{
	public enum XGSDKParams
	{
		KSK_SESSION,
	}
}
