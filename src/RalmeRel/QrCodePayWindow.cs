/*
 * Shows a payment QR code and follows it until it is paid, scanned or expired. OnShow reads an
 * options dictionary and picks the code to draw from payWay. It also sets a flag that the next
 * Update turns into a one-second status poller, which queries the server only while
 * CountDownManager holds a countdown, with one request at a time. Server statuses pass through
 * ShouldShowQrCodePayStatus to the success, scanned and expired handlers, which stop polling and
 * fade in the tip overlay. With order search on, Update also looks the order up by trade number,
 * and a success reports resultCode 1 and hides the view.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using LitJson;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using ZXing;
using ZXing.QrCode;
using ZXing.QrCode.Internal;

namespace RalmeRel
{
	public class QrCodePayWindow : BaseView
	{
		public Button BackBtn;

		public Button CloseBtn;

		private Transform root;

		private Button closeButton;

		public Text orderTipsText;

		public Image orderTipsBg;

		public Button PayFinishButton;

		public Text tipsText;

		public Image qrCodeImage;

		public CanvasGroup ScanTipCanvas;

		public Button refreshQrCodeButton;

		public Image scanTipImage;

		public Text scanTipText;

		public Image payTypeImage;

		public LoadingWindow loadingWindow;

		/// <summary>
		/// Last status acted on: IN_PAYING, USER_PAYING, SUCC or XG_CODE_NO_EXIST. A server status
		/// equal to it is ignored, and SUCC stops the order search.
		/// </summary>
		private string _CurrentStatus;

		/// <summary>
		/// Content of the code on screen, sent with each status poll and redrawn by the refresh
		/// button.
		/// </summary>
		private string _currentQrCode;

		/// <summary>
		/// Set by OnShow and by refresh; the next Update clears it and starts one poller.
		/// </summary>
		private bool _isStartFetchQrCodeTimer;

		/// <summary>
		/// Keeps one status request in flight at a time; both request callbacks clear it.
		/// </summary>
		private bool _isFetchingQrCode;

		private bool _isHadScan;

		private bool isStartCountdownTimer;

		private bool isProhibitRefreshQrCode;

		private long firstCountdownTime;

		private Image bottomPanel;

		/// <summary>
		/// Seconds since the last order search; it is reset to zero each time a search is sent.
		/// </summary>
		private float _mSearchOrderCdTimer;

		private int _mSearchOrderLimitTime;

		private bool _enableSearchOrder;

		/// <summary>
		/// Set only by __ShowKSPayQrCode; while it is null the order search does nothing.
		/// </summary>
		private CreateQrCodeOrderResponse _qrCodeOrderResponse;

		/// <summary>The one status poller, kept so that it can be stopped.</summary>
		private Coroutine _pollCoroutine;

		/// <summary>The shown code's lifetime in CountDownManager; the poller runs while it counts.</summary>
		private const string QR_CODE_COUNTDOWN = "QrCodePay";

		private void Update()
		{
			this.__SearchOrderStatus();
			this.StartFetchQrCodePayStatusTimer();
		}

		public override void OnInit()
		{
			this.closeButton.onClick.AddListener(new UnityAction(this.__OnClickCloseButton));
			this.PayFinishButton.onClick.AddListener(new UnityAction(this.__OnClickPayFinishButton));
			this.refreshQrCodeButton.onClick.AddListener(new UnityAction(this.__OnClickRefreshButton));
		}

		/// <summary>
		/// data must be a Dictionary holding enableSearchOrder (bool), limitTime (int),
		/// isSandboxOrder (bool) and payWay (string); the casts throw if a key is missing or has
		/// another type.
		/// </summary>
		public override void OnShow(object data)
		{
			this._CurrentStatus = "IN_PAYING";
			this._isHadScan = false;
			this._isStartFetchQrCodeTimer = true;
			this.root.localScale = Vector3.one;
			this.refreshQrCodeButton.gameObject.SetActive(false);
			Dictionary<string, object> dictionary = data as Dictionary<string, object>;
			this._enableSearchOrder = (bool)dictionary["enableSearchOrder"];
			this._mSearchOrderLimitTime = (int)dictionary["limitTime"];
			bool flag = (bool)dictionary["isSandboxOrder"];
			// Sandbox orders and orders without search hide the order tips; the tips text is
			// filled but stays hidden.
			if (!this._enableSearchOrder || flag)
			{
				this.orderTipsText.gameObject.SetActive(false);
				this.orderTipsBg.gameObject.SetActive(false);
				this.tipsText.text = MultiLanguageMgr.GetUGUIString(8600107);
				this.tipsText.gameObject.SetActive(false);
			}
			else
			{
				this.orderTipsText.gameObject.SetActive(true);
				this.orderTipsBg.gameObject.SetActive(true);
				this.tipsText.text = "";
			}
			this.ScanTipCanvas.gameObject.SetActive(false);
			this.ScanTipCanvas.alpha = 0f;
			// The loading window appears 0.5 s after showing (a 0.3 s delay plus the 0.2 s tween),
			// unless a code is drawn before then.
			this.root.DOScale(1f, 0.2f).SetDelay(0.3f).OnComplete(delegate()
			{
				this.loadingWindow.Show(null);
			});
			MonoBehaviour.print(dictionary["payWay"]);
			string text = (string)dictionary["payWay"];
			if (text != null)
			{
				// payWay "2" draws the plain code from qrCodeContent, except for sandbox orders.
				if (text == "2")
				{
					if (!flag)
					{
						this.__ShowXGPayQrCode((string)dictionary["qrCodeContent"]);
					}
					this.payTypeImage.sprite = ResMgr.GetInstance().LoadSync<Sprite>("passport", "passport_img_wechatpayment", null);
					return;
				}
				// Any payWay other than "2" and "4" draws no code and leaves the pay-type image as
				// it was.
				if (!(text == "4"))
				{
					return;
				}
				// payWay "4" draws only for non-sandbox orders with search on; the stored response
				// also feeds the order search.
				if (!flag && this._enableSearchOrder)
				{
					this.__ShowKSPayQrCode(dictionary["createQrCodeOrderResponse"] as CreateQrCodeOrderResponse);
				}
				this.payTypeImage.sprite = ResMgr.GetInstance().LoadSync<Sprite>("passport", "passport_img_csspayment", null);
			}
		}

		/// <summary>
		/// Removing the countdown keeps OnQrCodeExpired from firing after the window is gone.
		/// </summary>
		public override void OnClose()
		{
			this.StopCoroutine(this._pollCoroutine);
			this.CancelInvoke();
			CountDownManager.Instance().RemoveCountDown(QR_CODE_COUNTDOWN);
		}

		private void __SearchOrderStatus()
		{
			// With order search on, an order still being paid is looked up every limitTime seconds.
			if (!this._enableSearchOrder || this._qrCodeOrderResponse == null || this._CurrentStatus == "SUCC" || this._mSearchOrderLimitTime <= 0)
			{
				return;
			}
			// Example: with limitTime 5 at 60 fps, about 0.0167 s is added per frame, so a query
			// goes out on roughly the 300th frame and the timer restarts from zero.
			this._mSearchOrderCdTimer += Time.deltaTime;
			if (this._mSearchOrderCdTimer < (float)this._mSearchOrderLimitTime)
			{
				return;
			}
			this._mSearchOrderCdTimer = 0f;
			PassportSDK.Callback.SearchXGOrderStatus(this._qrCodeOrderResponse.tradeNo, delegate(object msg)
			{
				Dictionary<string, object> order = Google.MiniJSON.Json.Deserialize((string)msg) as Dictionary<string, object>;
				// Order status 1 counts as paid; the SUCC check keeps a success already handled by
				// the poller from being reported twice.
				if (order != null && Convert.ToInt32(order["status"]) == 1 && this._CurrentStatus != "SUCC")
				{
					this.OnQrCodePaySuccess(msg);
				}
			}, delegate(object msg)
			{
			});
		}

		private void __OnClickCloseButton()
		{
			this.StopCoroutine(this._pollCoroutine);
			this.CancelInvoke();
			PassportNotify.OnPayCancel();
			PassportSDK.HideCurrentView(null);
		}

		/// <summary>
		/// Only stops polling; the window stays open and the countdown keeps running.
		/// </summary>
		private void __OnClickPayFinishButton()
		{
			this.StopCoroutine(this._pollCoroutine);
			this.CancelInvoke();
		}

		/// <summary>
		/// Redraws the same content and restarts its 240 s lifetime; the flag makes the next Update
		/// start a new poller, because the expiry handler stopped the old one.
		/// </summary>
		private void __OnClickRefreshButton()
		{
			this._CurrentStatus = "IN_PAYING";
			this._isHadScan = false;
			this._isStartFetchQrCodeTimer = true;
			this.refreshQrCodeButton.gameObject.SetActive(false);
			this.payTypeImage.gameObject.SetActive(true);
			this.__ShowXGPayQrCode(this._currentQrCode);
		}

		/// <summary>
		/// Draws a 250×250 code with ZXing defaults and starts its 240-second lifetime. Killing the
		/// root tween also drops its OnComplete, so the delayed loading window never appears.
		/// </summary>
		private void __ShowXGPayQrCode(string data)
		{
			Texture2D generateQRCode(string content, int width, int height)
			{
				return new QRCodeWriter().Write(content, width, height).ToTexture2D();
			}
			this.qrCodeImage.sprite = Sprite.Create(generateQRCode(data, 250, 250), new Rect(0f, 0f, 250f, 250f), Vector2.zero);
			this._currentQrCode = data;
			CountDownManager.Instance().AddCountDown(QR_CODE_COUNTDOWN, 240f, this.OnQrCodeExpired);
			this.root.DOKill(false);
			this.loadingWindow.Hide();
		}

		private void StartFetchQrCodePayStatusTimer()
		{
			if (this._isStartFetchQrCodeTimer)
			{
				this._isStartFetchQrCodeTimer = false;
				this._pollCoroutine = base.StartCoroutine(this.FetchQrCodePayStatusTimer());
			}
		}

		/// <summary>
		/// Checks every second, but only while CountDownManager holds any countdown, not
		/// necessarily this window's.
		/// </summary>
		private IEnumerator FetchQrCodePayStatusTimer()
		{
			this._isFetchingQrCode = false;
			for (;;)
			{
				yield return new WaitForSeconds(1f);
				if (CountDownManager.Instance().mCountDownTable.Count > 0)
				{
					this.FetchQrCodePayStatus();
				}
			}
		}

		private void FetchQrCodePayStatus()
		{
			if (this._isFetchingQrCode)
			{
				return;
			}
			this._isFetchingQrCode = true;
			// Both callbacks clear the guard, so after a failed request the next tick tries again.
			PassportNetController.GetInstance().GetQRCodeOrderStatus(this._currentQrCode, delegate(object resultJson)
			{
				this._isFetchingQrCode = false;
				QrCodeStatusResponse qrCodeStatusResponse = JsonMapper.ToObject<QrCodeStatusResponse>((string)resultJson);
				this.ShouldShowQrCodePayStatus(qrCodeStatusResponse);
			}, delegate(object resultJson)
			{
				this._isFetchingQrCode = false;
			});
		}

		private void ShouldShowQrCodePayStatus(QrCodeStatusResponse statusResponse)
		{
			// Acts only on a change. Missing data or a repeated status is ignored, and any status
			// other than the three below leaves _CurrentStatus as it was.
			if (statusResponse.data == null || statusResponse.data.status == this._CurrentStatus)
			{
				return;
			}
			switch (statusResponse.data.status)
			{
			case "SUCC":
				this.OnQrCodePaySuccess(statusResponse);
				break;
			case "USER_PAYING":
				this.OnQrCodeScanned(statusResponse);
				break;
			case "XG_CODE_NO_EXIST":
				this.OnQrCodeExpired();
				break;
			}
		}

		/// <summary>
		/// Renders with margin 1, UTF-8 text, error correction level Q and PureBarcode, with dark
		/// modules in the given color on white.
		/// </summary>
		private Texture2D GenerateQrImageWithColor(string content, int width, int height, Color color)
		{
			QRCodeWriter qrcodeWriter = new QRCodeWriter();
			QrCodeEncodingOptions qrCodeEncodingOptions = new QrCodeEncodingOptions();
			qrCodeEncodingOptions.PureBarcode = true;
			qrCodeEncodingOptions.CharacterSet = "UTF-8";
			qrCodeEncodingOptions.Margin = 1;
			qrCodeEncodingOptions.Width = width;
			qrCodeEncodingOptions.Height = height;
			qrCodeEncodingOptions.ErrorCorrection = ErrorCorrectionLevel.Q;
			Color color2 = color;
			Color32 c = color2;
			return qrcodeWriter.Write(content, qrCodeEncodingOptions).ToTexture2D(c, Color.white);
		}

		/// <summary>
		/// Stores the order response, which turns on the order search, draws its code at 500×500 in
		/// a fixed color, and starts the same 240-second lifetime.
		/// </summary>
		private void __ShowKSPayQrCode(CreateQrCodeOrderResponse response)
		{
			this._qrCodeOrderResponse = response;
			this._currentQrCode = response.qrCode;
			CountDownManager.Instance().AddCountDown(QR_CODE_COUNTDOWN, 240f, this.OnQrCodeExpired);
			this.qrCodeImage.sprite = Sprite.Create(this.GenerateQrImageWithColor(response.qrCode, 500, 500, new Color32(88, 84, 185, byte.MaxValue)), new Rect(0f, 0f, 500f, 500f), Vector2.zero);
			this.root.DOKill(false);
			this.loadingWindow.Hide();
		}

		public override void ShowLoading()
		{
			this.loadingWindow.Show(null);
		}

		public override void HideLoading()
		{
			this.loadingWindow.Hide();
		}

		private void OnRefreshTick()
		{
			this.__SearchOrderStatus();
			this.StartFetchQrCodePayStatusTimer();
		}

		/// <summary>
		/// Reached from the countdown or from a XG_CODE_NO_EXIST status. It stops polling, shows
		/// the overlay without the scan image, and offers the refresh button.
		/// </summary>
		private void OnQrCodeExpired()
		{
			this._CurrentStatus = "XG_CODE_NO_EXIST";
			this.CancelInvoke();
			this.StopCoroutine(this._pollCoroutine);
			this.ScanTipCanvas.gameObject.SetActive(true);
			this.ScanTipCanvas.alpha = 0f;
			this.scanTipImage.gameObject.SetActive(false);
			this.scanTipText.text = MultiLanguageMgr.GetUGUIString(31000252);
			this.ScanTipCanvas.DOFade(1f, 0.3f);
			this.refreshQrCodeButton.gameObject.SetActive(true);
		}

		/// <summary>
		/// Marks SUCC before the delay so that neither the poller nor the order search reports
		/// again. After 2 s it reports resultCode 1, then hides the view and the loading window.
		/// </summary>
		private void OnQrCodePaySuccess(object resultJson)
		{
			this.CancelInvoke();
			this.StopCoroutine(this._pollCoroutine);
			this._CurrentStatus = "SUCC";
			this.ScanTipCanvas.gameObject.SetActive(true);
			this.ScanTipCanvas.alpha = 0f;
			this.ScanTipCanvas.DOFade(1f, 0.2f);
			this.payTypeImage.gameObject.SetActive(false);
			Action action = delegate()
			{
				object obj = new Dictionary<string, object>
				{
					{
						"resultCode",
						1
					}
				};
				PassportNotify.OnPayFinish(obj);
				PassportSDK.HideCurrentView(null);
				this.HideLoading();
			};
			base.DelayExec<Action>(action, 2f, null);
		}

		/// <summary>
		/// Polling stops but the countdown keeps running, so the code can still expire; from here a
		/// success can arrive only through the order search.
		/// </summary>
		private void OnQrCodeScanned(object resultJson)
		{
			this.CancelInvoke();
			this.StopCoroutine(this._pollCoroutine);
			this._CurrentStatus = "USER_PAYING";
			this.ScanTipCanvas.gameObject.SetActive(true);
			this.ScanTipCanvas.alpha = 0f;
			this.scanTipImage.gameObject.SetActive(true);
			this.scanTipText.text = MultiLanguageMgr.GetUGUIString(31000253);
			this.ScanTipCanvas.DOFade(1f, 0.3f);
		}
	}
}
