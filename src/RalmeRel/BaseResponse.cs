/*
 * Holds a server reply's code and message; success means code 1.
 */
namespace RalmeRel
{
	public class BaseResponse
	{
		public bool IsSuccess()
		{
			return this.code == SUCCESS_CODE;
		}

		private const int SUCCESS_CODE = 1;

		public int code;

		public string msg = "";
	}
}
