/*
 * Holds a single account string and has no behavior of its own.
 */
namespace RalmeRel
{
	public class LastLoginInfo
	{
		public string account;
	}
}
