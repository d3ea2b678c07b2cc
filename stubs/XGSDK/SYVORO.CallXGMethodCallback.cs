// Stand-in for the XG SDK: the answer to a generic SDK method call (the adapters' form).
namespace SYVORO
{
	public delegate void CallXGMethodCallback(int code, string result, string customInfo);
}
