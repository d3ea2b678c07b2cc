// Stand-in for the XG SDK: the result codes of a generic method call.
namespace XGSDK
{
	public enum EExcuteResult
	{
		Success = 0,
		Fail = 1,
	}
}
