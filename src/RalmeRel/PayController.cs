/*
 * Builds an OrderBean from an order number and BaseData, then sends it to one of two create-order
 * URLs. The reply becomes a CreateQrCodeOrderResponse that the view gets as success or failure.
 * UpdateOrderStatus later asks the SDK callback's order search about the response's tradeNo and
 * closes the current view once the status is 1.
 */
using System.Collections.Generic;
using Google.MiniJSON;
using UnityEngine;

namespace RalmeRel
{
	/// <summary>Creates the passport's pay orders and follows their status on the server.</summary>
	public class PayController
	{
		readonly IPayView m_view;

		public PayController(IPayView view)
		{
			m_view = view;
		}

		/// <summary>
		/// The order number also serves as the trace number. Order type 1, the page types and the
		/// channel from BaseRequestUrl.PAY_WX are the same for every order.
		/// </summary>
		OrderBean Order(string orderNumber)
		{
			OrderBean bean = new OrderBean();
			bean.orderNumber = orderNumber;
			bean.orderTraceNo = orderNumber;
			bean.deviceId = BaseData.DEVICE_ID;
			bean.loginToken = BaseData.loginToken;
			bean.orderType = "1";
			bean.currPageType = "payPage";
			bean.prePageType = BaseData.LastPageType;
			bean.payChannel = BaseRequestUrl.GetPayChannel(BaseRequestUrl.PAY_WX);
			return bean;
		}

		void Create(int urlSign, string query)
		{
			PassportNetController.GetInstance().Request(urlSign, query, delegate(Dictionary<string, object> reply, string text)
			{
				// A null data parses as "{}", so the response always exists with default fields.
				// The envelope's code and message then overwrite whatever the data held.
				CreateQrCodeOrderResponse response = JsonUtility.FromJson<CreateQrCodeOrderResponse>(reply["data"] == null ? "{}" : Json.Serialize(reply["data"]));
				response.code = PassportNetController.Code(reply);
				response.msg = PassportNetController.Msg(reply);
				if (response.IsSuccess())
					m_view.CreateQrOrderSuccess(response);
				else
					m_view.CreateQrOrderFail(response);
			});
		}

		/// <summary>An order for an account without the anti-addiction check (no full real-name).</summary>
		public void AttemptPayWithNoAntiaddiction(string orderNumber)
		{
			Create(BaseRequestUrl.URL_CREATE_ORDER, HttpUntil.Instance.GetCreateOrderParamstring(Order(orderNumber)));
		}

		/// <summary>
		/// Only orderNumber is used; isRefresh and arg1 to arg4 have no effect. The QR request
		/// always carries "WECHAT_CONFIRM_PAY".
		/// </summary>
		public void AttemptQrPay(string orderNumber, bool isRefresh, string arg1, string arg2, string arg3, string arg4)
		{
			Create(BaseRequestUrl.URL_CREATE_QR_CODE, HttpUntil.Instance.GetCreateQrCodeParamstring(Order(orderNumber), "WECHAT_CONFIRM_PAY"));
		}

		/// <summary>Asks the server how the order stands: a paid one finishes the pay, an unpaid one stays open.</summary>
		public void UpdateOrderStatus(CreateQrCodeOrderResponse response)
		{
			PassportSDK.Callback.SearchXGOrderStatus(response.tradeNo, delegate(object msg)
			{
				Dictionary<string, object> data = Json.Deserialize((string)msg) as Dictionary<string, object>;
				// Convert accepts the status as any boxed number. A reply that is not a JSON
				// object, or any status other than 1, does nothing and leaves the order open.
				if (data != null && System.Convert.ToInt32(data["status"]) == 1)
				{
					// Builds the shape that OnPayFinish checks, a boxed int 1 under resultCode, so
					// the SDK hears OnPaySuccess.
					PassportNotify.OnPayFinish(new Dictionary<string, object> { { "resultCode", 1 } });
					PassportSDK.HideCurrentView(null);
				}
			}, delegate(object msg)
			{
				// A message that is not a string reaches ShowToast as null.
				PassportSDK.ShowToast(msg as string);
			});
		}
	}
}
