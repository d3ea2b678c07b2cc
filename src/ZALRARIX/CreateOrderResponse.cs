namespace ZALRARIX
{
    /// <summary>
    /// Compare GetCode with CODE_SUCCESS to decide success; CODE_SUCCESS has no initializer here,
    /// so it stays null until assigned.
    /// </summary>
    public class CreateOrderResponse
    {
		public string GetCode()
        {
            return this.m_Code;
        }

		public void SetCode(string code)
        {
            this.m_Code = code;
        }

		public string GetMsg()
        {
            return this.m_Msg;
        }

		public void SetMsg(string msg)
        {
            this.m_Msg = msg;
        }

		public CreateOrderResponseData GetData()
        {
            return this.m_Data;
        }

		/// <summary>
		/// Data may be null; callers should check it before reading order fields.
		/// </summary>
		public void SetData(CreateOrderResponseData data)
        {
            this.m_Data = data;
        }

		public static string CODE_SUCCESS;

        private string m_Code;

        private string m_Msg;

        private CreateOrderResponseData m_Data;
    }
}
