// Stand-in for the desktop KS SDK's reflection helper: calls an adapter's method by name.
using System.Reflection;

namespace RalmeRel
{
	public class BaseAdapter
	{
		public static object InvokeMethod(object target, string methodName, params object[] args)
		{
			MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return method?.Invoke(target, args);
		}
	}
}
