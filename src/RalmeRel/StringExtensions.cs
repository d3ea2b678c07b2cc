/*
 * Lets any string, even a null one, call IsNullOrEmpty as an extension method.
 */
namespace RalmeRel
{
	public static class StringExtensions
	{
		public static bool IsNullOrEmpty(this string text)
		{
			return string.IsNullOrEmpty(text);
		}
	}
}
