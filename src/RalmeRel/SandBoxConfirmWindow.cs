/*
 * Confirms a sandbox payment for the order given to OnShow. Confirm chooses a PayController
 * payment path from the account's full-auth flag, then passes the product id to the receiver. The
 * controller answers through the two CreateQrOrder methods.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace RalmeRel
{
	public class SandBoxConfirmWindow : BaseView, IPayView, IBaseView
	{
		private PayController payController;

		private OrderBean bean;

		public override void OnInit()
		{
			MonoBehaviour.print("OnInit!");
			this.payController = new PayController(this);
		}

		public override void OnShow(object data)
		{
			MonoBehaviour.print("OnShow!");
			this.RefreshPayUI(data as OrderBean);
		}

		public override void OnClose()
		{
		}

		public void OnClickConfirmBtn()
		{
			MonoBehaviour.print("OnClickConfirmBtn");
			bool flag = false;
			// Any exception while reading the auth flag, such as a missing account, counts as not
			// fully authenticated.
			try
			{
				flag = (UserInfo.Instance().PassportInfo.account.isFullAuth == 1);
			}
			catch (Exception)
			{
				flag = false;
			}
			bool flag2 = !flag;
			// Accounts that are not fully authenticated take AttemptPayWithNoAntiaddiction; the
			// rest take AttemptQrPay.
			if (flag2)
			{
				this.payController.AttemptPayWithNoAntiaddiction(this.bean.orderNumber);
			}
			else
			{
				this.payController.AttemptQrPay(this.bean.orderNumber, false, "", "", "", "");
			}
			// Runs on both paths; product_id is used unless it is null or empty, in which case
			// product_no is used.
			this.receiver.SetMessageCenterPayRet(new PayRetMsg
			{
				ProductID = (this.bean.product_id.IsNullOrEmpty() ? this.bean.product_no : this.bean.product_id)
			});
		}

		public void OnClickCancelBtn()
		{
			MonoBehaviour.print("OnClickCancelBtn");
			PassportNotify.OnPayCancel();
			PassportSDK.HideCurrentView(null);
		}

		public void CreateQrOrderSuccess(CreateQrCodeOrderResponse response)
		{
			PassportSDK.ShowToast(response.failedReason);
			this.payController.UpdateOrderStatus(response);
		}

		public void CreateQrOrderFail(CreateQrCodeOrderResponse response)
		{
			// A failure reports resultCode 0 and closes the view.
			PassportSDK.ShowToast(response.msg);
			PassportNotify.OnPayFinish(new System.Collections.Generic.Dictionary<string, object> { { "resultCode", 0 } });
			PassportSDK.HideCurrentView(null);
		}

		public void ConfirmSandboxOrder()
		{
			this.OnClickConfirmBtn();
		}

		public void RefreshPayUI(OrderBean orderBean)
		{
			this.bean = orderBean;
		}
	}
}
