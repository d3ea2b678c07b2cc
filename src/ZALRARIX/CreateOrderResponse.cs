/*
 * Wraps a server reply to an order request: a code, a message and optional data; properties turn
 * the code into a CreateOrderState and read the trade number and cashier URL from the data.
 */
namespace ZALRARIX
{
    /// <summary>
    /// Compare GetCode with CODE_SUCCESS to decide success; state says the same for the adapters.
    /// </summary>
    public class CreateOrderResponse
    {
        public enum CreateOrderState
        {
            SUCCEED,
            ORDER_REPEATED,
            FAILED,
        }

        public CreateOrderState state
        {
            get
            {
                // Codes compare as strings by value: "0" gives SUCCEED, "40005" gives
                // ORDER_REPEATED, and anything else, including null or "00", gives FAILED.
                if (m_Code == CODE_SUCCESS)
                {
                    return CreateOrderState.SUCCEED;
                }
                return m_Code == CODE_ORDER_REPEATED ? CreateOrderState.ORDER_REPEATED : CreateOrderState.FAILED;
            }
        }

        public string tradeNo
        {
            // Returns null rather than throwing when SetData was never called or was given null.
            get { return m_Data == null ? null : m_Data.GetTradeNo(); }
        }

        /// <summary>
        /// The cashier page of the order: the token URL the server gave.
        /// </summary>
        public string cashierUrl
        {
            get { return m_Data == null ? null : m_Data.GetTokenUrl(); }
        }

        /// <summary>
        /// Both code constants are static and writable, and state reads them on every call, so
        /// reassigning one changes the mapping for all responses.
        /// </summary>
        public static string CODE_ORDER_REPEATED = "40005";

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

		public void SetData(CreateOrderResponseData data)
        {
            this.m_Data = data;
        }

		public static string CODE_SUCCESS = "0";

        private string m_Code;

        private string m_Msg;

        private CreateOrderResponseData m_Data;
    }
}
