// Stand-in for the XG SDK: the answer to a generic SDK method call (the desktop adapter's form).
namespace XGSDK
{
	public delegate void CallXGMethodCallback(int code, string result, string customInfo);
}
