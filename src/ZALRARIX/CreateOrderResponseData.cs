/*
 * Holds the data part of a create-order reply as fourteen string values, each with its own Get and
 * Set method over a private field. Nothing here parses, validates or relates the values to one
 * another; they are stored exactly as set, null included. CreateOrderResponse reads only
 * GetTradeNo and GetTokenUrl, through its tradeNo and cashierUrl properties.
 */
namespace ZALRARIX
{
    public class CreateOrderResponseData
    {
		public string GetChannelAppId()
        {
            return this.m_ChannelAppId;
        }

		public void SetChannelAppId(string channelAppId)
        {
            this.m_ChannelAppId = channelAppId;
        }

		public string GetXgAppId()
        {
            return this.m_XgAppId;
        }

		public void SetXgAppId(string xgAppId)
        {
            this.m_XgAppId = xgAppId;
        }

		public string GetChannelId()
        {
            return this.m_ChannelId;
        }

		public void SetChannelId(string channelId)
        {
            this.m_ChannelId = channelId;
        }

		public string GetUid()
        {
            return this.m_Uid;
        }

		public void SetUid(string uid)
        {
            this.m_Uid = uid;
        }

		/// <summary>
		/// Read by CreateOrderResponse.tradeNo; kept apart from the channel and game trade numbers,
		/// and setting one never changes the others.
		/// </summary>
		public string GetTradeNo()
        {
            return this.m_TradeNo;
        }

		public void SetTradeNo(string tradeNo)
        {
            this.m_TradeNo = tradeNo;
        }

		public string GetChannelTradeNo()
        {
            return this.m_ChannelTradeNo;
        }

		public void SetChannelTradeNo(string channelTradeNo)
        {
            this.m_ChannelTradeNo = channelTradeNo;
        }

		public string GetPrepayId()
        {
            return this.m_PrepayId;
        }

		public void SetPrepayId(string prepayId)
        {
            this.m_PrepayId = prepayId;
        }

		/// <summary>
		/// Returned as given; nothing here generates a new value.
		/// </summary>
		public string GetNonceStr()
        {
            return this.m_NonceStr;
        }

		public void SetNonceStr(string nonceStr)
        {
            this.m_NonceStr = nonceStr;
        }

		/// <summary>
		/// Free text passed through unchanged; nothing in this class reads into it.
		/// </summary>
		public string GetCustomInfo()
        {
            return this.m_CustomInfo;
        }

		public void SetCustomInfo(string customInfo)
        {
            this.m_CustomInfo = customInfo;
        }

		public string GetGameTradeNo()
        {
            return this.m_GameTradeNo;
        }

		public void SetGameTradeNo(string gameTradeNo)
        {
            this.m_GameTradeNo = gameTradeNo;
        }

		/// <summary>
		/// Read by CreateOrderResponse.cashierUrl, which returns it unchanged.
		/// </summary>
		public string GetTokenUrl()
        {
            return this.m_TokenUrl;
        }

		public void SetTokenUrl(string tokenUrl)
        {
            this.m_TokenUrl = tokenUrl;
        }

		/// <summary>
		/// Stored as text and never parsed, so its format is whatever the setter received.
		/// </summary>
		public string GetSubmitTime()
        {
            return this.m_SubmitTime;
        }

		public void SetSubmitTime(string submitTime)
        {
            this.m_SubmitTime = submitTime;
        }

		/// <summary>
		/// The signature is only held here; no code in this class computes or compares it.
		/// </summary>
		public string GetSign()
        {
            return this.m_Sign;
        }

		public void SetSign(string sign)
        {
            this.m_Sign = sign;
        }

		public string GetPlanId()
        {
            return this.m_PlanId;
        }

		public void SetPlanId(string planId)
        {
            this.m_PlanId = planId;
        }

        /// <summary>
        /// Each field starts as null until its setter runs, so any getter may return null.
        /// </summary>
        private string m_ChannelAppId;

        private string m_XgAppId;

        private string m_ChannelId;

        private string m_Uid;

        private string m_TradeNo;

        private string m_ChannelTradeNo;

        private string m_PrepayId;

        private string m_NonceStr;

        private string m_CustomInfo;

        private string m_GameTradeNo;

        private string m_TokenUrl;

        private string m_SubmitTime;

        private string m_Sign;

        private string m_PlanId;
    }
}
