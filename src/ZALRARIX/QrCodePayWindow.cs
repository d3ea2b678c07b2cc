/*
 * Shows a payment QR code and tracks the payment through a presenter. OnShow passes the order data
 * to ShouldShowQrCodePayImage, which creates a fresh QrCodePayPresenter bound to this view and
 * asks it to generate the code; the presenter's replies come back through
 * ShouldShowQrCodePayStatus. A reply carrying a qrCodeUrl draws the code and starts two
 * coroutines: a 240-second real-time countdown and a status poll. Later replies move the tip text
 * through scanned, paid, expired and fail. __StopTimers stops both coroutines together, and the
 * refresh button asks the presenter for a new code.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using EventsHelper = UnityEngine.EventSystems.EventTrigger;
using UnityEngine.Events;

namespace ZALRARIX
{
    public class QrCodePayWindow : BaseView
    {
        private Transform root;

        // Pay codes live as long as login codes.
        private static readonly int kXGTotalTime = 240;

        private Text title;
        private RectTransform titleRect;

        private Button closeButton;

        private Image qrCodeImage; //二维码

        private CanvasGroup scanTipCanvas;
        private Image scanTipImage;
        private Text scanTipText;
        private Button refreashButton;

        private Button helperButton;
        private RectTransform helperButtonRect;
        private Button downloadButton;
        private Text downloadText;
        private CanvasGroup downloadCanvas;
        private CanvasGroup tipHelperCanvas;
        private EventsHelper mouseHoverTrigger;
        private RectTransform tipHelperRect;
        private Button finishPayButton;

        private float originHelpButtonPositionX;

        private PayInfo payInfo;

        /// <summary>
        /// OnClose sets this so the status poll loop ends; it is cleared again when a new code
        /// arrives.
        /// </summary>
        private bool isClosed = false;
        public string currentQrCode;
        //下载链接
        private String downloadUrl;
        //是否已经开始请求二维码支付状态
        private bool isStartFetchQrCodeTimer;
        //是否正在支付状态
        public bool isFetchingQrCode;
        //是否已经扫码
        private bool isHadScan;
        //是否已经开始计时
        private bool isStartCountdownTimer;
        //是否禁止刷新二维码
        private bool isProhibitRefreshQrCode;
        //计时开始时间
        private long firstCountdownTime;
        //支付状态
        public string currentStatus;

        /// <summary>
        /// Replaced on every ShouldShowQrCodePayImage call, so any state it keeps belongs to the
        /// latest request.
        /// </summary>
        private QrCodePayPresenter qrCodePayPresenter;

        #region life cycle

        public override void OnInit()
        {
            addButtonClick(refreashButton.gameObject, OnClickRefreshButton);
            addButtonClick(closeButton.gameObject, OnClickCloseWindowButton);
        }

        public override void OnClose()
        {
            Logger.Info("《QrCodePayWindow》 OnClose > 二维码支付 关闭二维码界面");
            isClosed = true;
        }

        public override void OnShow(object data)
        {
            // Without data no code is requested; otherwise data must be a string, because it is
            // cast to one below.
            if (data == null) return;
            ShouldShowQrCodePayImage(data, false);
        }

        #endregion

        #region UI Callback

        private void OnClickRefreshButton()
        {
            Logger.Info("《QrCodePayWindow》 OnClickRefreshButton >> 刷新二维码");
            // Clicks are ignored until ShouldShowQrCodePayStatus clears this flag on receiving a
            // new code.
            if (isProhibitRefreshQrCode == true)
            {
                return;
            }

            // With no countdown running and a status other than "unpaid", the flag is held until
            // the new code is shown, so clicks while it is fetched return early.
            if (isStartCountdownTimer == false && currentStatus != "unpaid")
            {
                //刷新二维码
                isProhibitRefreshQrCode = true;
                qrCodePayPresenter.FetchShouldShowQrCode(true);
                return;
            }
            // While a countdown runs or the status is unpaid, a refresh is requested without
            // setting the lock, so repeated clicks each ask again.
            qrCodePayPresenter.FetchShouldShowQrCode(true);
        }

        private void OnClickCloseWindowButton()
        {
            WinManager.Instance.CloseUI("QrCodePayWindow");
        }

        #endregion

        #region 生成二维码图片

        public void ShouldShowQrCodePayImage(object data, bool isFresh)
        {
            qrCodePayPresenter = new QrCodePayPresenter();
            qrCodePayPresenter.View = this;
            currentQrCode = (string)data;
            // The last order's code is not shown for this one: only this order's own reply shows a code.
            qrCodeImage.enabled = false;
            // A refresh resets the presenter's code and countdown state before the new code is
            // requested.
            if (isFresh == true)
            {
                Logger.Info("刷新二维码 @_@ !!! currentQrCode->" + currentQrCode);
                qrCodePayPresenter.ResetQrCodeStatus();
                qrCodePayPresenter.ResetCountdownStatus();
            }
            qrCodePayPresenter.ShouldGenerualQrCode(data, isFresh);
        }

        #endregion

        #region 倒计时相关

        private void ShouldStartShowCountdownTime()
        {
            isStartCountdownTimer = true;
            // The start time is truncated to whole seconds, and the countdown is measured from
            // here.
            firstCountdownTime = (long)Time.realtimeSinceStartup;
            StartCountdownTimer();
        }

        //开始倒计时
        private void StartCountdownTimer()
        {
            // Stopping by name first keeps only one countdown running when a new code restarts it;
            // the string form of StopCoroutine stops only coroutines started with the string form.
            StopCoroutine("CountdownTimer");
            StartCoroutine("CountdownTimer");
        }

        // Real time, as the login code's countdown.
        private IEnumerator CountdownTimer()
        {
            while (isStartCountdownTimer)
            {
                // Example: if the countdown started at 100 s, the remaining time goes negative
                // once (long)now reaches 341, which is 241 whole seconds later. The check runs
                // every 0.1 s.
                if (kXGTotalTime - ((long)Time.realtimeSinceStartup - firstCountdownTime) < 0)
                {
                    __ShowExpired();
                    yield break;
                }
                yield return new WaitForSeconds(0.1f);
            }
        }

        #endregion

        #region 请求二维码状态

        //开始请求二维码支付状态定时器
        private void StartFetchQrCodePayStatusTimer()
        {
            isStartFetchQrCodeTimer = true;
            StopCoroutine("FetchQrCodePayStatusTimer");
            StartCoroutine("FetchQrCodePayStatusTimer");
        }

        //不断请求二维码支付状态
        private IEnumerator FetchQrCodePayStatusTimer()
        {
            // The loop ends once either flag changes, checked after each wait of
            // SYVORO.kPolingInterval seconds.
            while (isStartFetchQrCodeTimer && !isClosed)
            {
                FetchQrCodePayStatus();
                yield return new WaitForSeconds(SYVORO.kPolingInterval);
            }
        }

        //请求二维码支付状态
        private void FetchQrCodePayStatus()
        {
            // One request at a time.
            if (isFetchingQrCode)
                return;
            qrCodePayPresenter.FetchQrCodePayStatus(currentQrCode);
        }

        //显示请求二维码支付状态
        public void ShouldShowQrCodePayStatus(object data)
        {
            JsonData reply = (JsonData)data;
            // currentStatus is updated before the branch, so any status is kept for
            // OnClickRefreshButton, including one the switch does not handle.
            currentStatus = (string)reply["status"];
            // A reply with the code's URL is a new code: drawn, counted down and polled.
            if (reply.ContainsKey("qrCodeUrl"))
            {
                isClosed = false;
                isHadScan = false;
                // The code is drawn at 230 by 230 pixels in a dark colour on white; Color32
                // converts implicitly to the Color parameter.
                Texture2D qrCode = GenerateQrImageWithColor((string)reply["qrCodeUrl"], 230, 230, new Color32(0x06, 0x1D, 0x18, 0xFF));
                qrCodeImage.sprite = Sprite.Create(qrCode, new Rect(0.0f, 0.0f, qrCode.width, qrCode.height), new Vector2(0.5f, 0.5f));
                qrCodeImage.enabled = true;
                // Hiding the tip clears any earlier expired or failed message.
                scanTipCanvas.alpha = 0f;
                // Re-enables the refresh that OnClickRefreshButton locked.
                isProhibitRefreshQrCode = false;
                ShouldStartShowCountdownTime();
                StartFetchQrCodePayStatusTimer();
                return;
            }
            switch (currentStatus)
            {
                case "scanned":
                    isHadScan = true;
                    __ShowTip("已扫码，请在手机上完成支付");
                    break;
                case "paid":
                    __StopTimers();
                    __ShowTip("支付成功");
                    // Timers are stopped first so no poll runs after the window closes. The
                    // success report joins the app id, the app key and the reply's gameTradeNo
                    // with underscores.
                    GPMSDK.LocalSDKCallback.GetInstance().OnPaySuccess(GPMSDK.XGBaseInfo.XG_APP_ID + "_" + GPMSDK.XGBaseInfo.XG_APP_KEY + "_" + (string)reply["gameTradeNo"]);
                    WinManager.Instance.CloseUI("QrCodePayWindow");
                    break;
                case "expired":
                    __ShowExpired();
                    break;
                // Unlike expired, fail leaves the code image visible.
                case "fail":
                    __StopTimers();
                    __ShowTip("支付失败，请刷新二维码");
                    break;
            }
        }

        private void __StopTimers()
        {
            // Clearing the flags also ends the while loops, so a coroutine still running exits on
            // its next check.
            isStartFetchQrCodeTimer = false;
            isStartCountdownTimer = false;
            StopCoroutine("CountdownTimer");
            StopCoroutine("FetchQrCodePayStatusTimer");
        }

        // The code is hidden and the refresh button is the way on.
        private void __ShowExpired()
        {
            currentStatus = "expired";
            __StopTimers();
            qrCodeImage.enabled = false;
            __ShowTip("二维码已过期，请刷新");
        }

        private void __ShowTip(string tip)
        {
            scanTipText.text = tip;
            scanTipCanvas.alpha = 1f;
        }

        #endregion

        #region 其他功能

        //生成带颜色的二维码(比特位效果)
        private Texture2D GenerateQrImageWithColor(string content, int width, int height, Color color)
        {
            // The matrix has the requested size, and each nonzero module becomes one pixel of the
            // given colour.
            ByteMatrix matrix = new QRCodeWriter().encode(content, BarcodeFormat.QR_CODE, width, height, null);
            Texture2D img = new Texture2D(width, height);
            // The texture's rows count from the bottom, the matrix's from the top.
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    img.SetPixel(x, height - 1 - y, matrix.get_Renamed(x, y) != 0 ? color : Color.white);
            // Apply uploads the pixels set above so the sprite built from this texture shows them.
            img.Apply();
            return img;
        }

        private void AddPointerEnterListenerToHelperButton()
        {
        }

        private void AddPointerExitListenerToHelperButton()
        {
        }
        #endregion
    }
}
