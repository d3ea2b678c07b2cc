/*
 * An XSingleton<XDebug> with one AllowLog flag, which is false until set.
 */
namespace CrossTown
{
	public class XDebug : XSingleton<XDebug>
	{
		public bool AllowLog;
	}
}
