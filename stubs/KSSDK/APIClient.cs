// Stand-in for the desktop KS SDK's order client: creates the order at the maker's server and answers on the main thread.
using System.Collections.Generic;
using RalmeRel;
using ZALRARIX;

namespace KSVerifyAccountBuilder
{
	public class APIClient
	{
		public delegate void CreateOrderCallback(PayInfo payInfo, CreateOrderResponse response);

		static readonly APIClient s_instance = new APIClient();

		public static APIClient GetInstance()
		{
			return s_instance;
		}

		/// <summary>The SDK knows the order, not the game's PayInfo: the callback gets null for it.</summary>
		public void CreateOrder(OrderRequest request, CreateOrderCallback callback)
		{
			Dictionary<string, object> body = new Dictionary<string, object>
			{
				{ "channelId", request.channelId }, { "roleId", request.roleId }, { "roleName", request.roleName }, { "serverCode", request.serverCode },
				{ "amount", request.amount }, { "cpOrderNo", request.cpOrderNo }, { "productId", request.productId }, { "productName", request.productName },
				{ "exchangeRation", request.exchangeRation }, { "gameCurrencyName", request.gameCurrencyName }, { "extendParams", request.extendParams },
			};
			object appId;
			request.extendParams.TryGetValue("XG_APP_ID", out appId);
			body["xgAppId"] = appId;
			KSAdapter.Post(ServiceSettings.BaseUrl + "pay/order/create", body, reply =>
			{
				CreateOrderResponse response = new CreateOrderResponse();
				response.SetCode(reply == null ? "-1" : reply["code"].ToString());
				response.SetMsg(reply == null ? "net error" : reply["msg"] as string);
				Dictionary<string, object> data = reply == null ? null : reply["data"] as Dictionary<string, object>;
				if (data != null)
				{
					CreateOrderResponseData orderData = new CreateOrderResponseData();
					orderData.SetTradeNo(data["tradeNo"] as string);
					orderData.SetGameTradeNo(data["gameTradeNo"] as string);
					orderData.SetTokenUrl(data["tokenUrl"] as string);
					response.SetData(orderData);
				}
				callback(null, response);
			});
		}
	}
}
