namespace RalmeRel
{
	public class BaseResponse
	{
		public bool IsSuccess()
		{
			return this.code == 1;
		}

		private const int SUCCESS_CODE = 1;

		public int code;

		public string msg = "";
	}
}
