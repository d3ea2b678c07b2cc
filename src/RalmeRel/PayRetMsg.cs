/*
 * Carries a single product ID string and has no behavior.
 */
namespace RalmeRel
{
	public class PayRetMsg
	{
		public string ProductID;
	}
}
