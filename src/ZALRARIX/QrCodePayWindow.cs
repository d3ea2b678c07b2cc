using System;
using System.Collections;
using System.Collections.Generic;
using UGUI.Library;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using ZFrame.Utility;
using EventsHelper = UnityEngine.EventSystems.EventTrigger;
using UnityEngine.Events;

namespace ZALRARIX
{
    /// <summary>
    /// Shows a payment QR code. Refresh and close are wired in OnInit; code generation goes through
    /// a presenter.
    /// </summary>
    public class QrCodePayWindow : BaseView
    {
        private Transform root;

        private static readonly int kXGTotalTime;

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
            // With null data nothing is generated and the window keeps what it last showed.
            if (data == null) return;
            // The first show passes isFresh false, so the presenter's QR and countdown statuses
            // are not reset.
            ShouldShowQrCodePayImage(data, false);
        }

        #endregion

        #region UI Callback

        private void OnClickRefreshButton()
        {
            Logger.Info("《QrCodePayWindow》 OnClickRefreshButton >> 刷新二维码");
            // While this flag is set, further refresh clicks are ignored.
            if (isProhibitRefreshQrCode == true)
            {
                return;
            }

            // With no countdown running and a status other than "unpaid", the refresh runs with
            // the flag held, so a click re-entering during FetchShouldShowQrCode returns early.
            if (isStartCountdownTimer == false && currentStatus != "unpaid")
            {
                //刷新二维码
                isProhibitRefreshQrCode = true;
                qrCodePayPresenter.FetchShouldShowQrCode(true);
                isProhibitRefreshQrCode = false;
                return;
            }
            // In every other state the refresh runs without touching the flag.
            qrCodePayPresenter.FetchShouldShowQrCode(true);
        }

        #endregion

        #region 生成二维码图片

        public void ShouldShowQrCodePayImage(object data, bool isFresh)
        {
            // A new presenter is made on every call, so no presenter state carries over between
            // shows and refreshes.
            qrCodePayPresenter = new QrCodePayPresenter();
            // data must be a string; any other type throws InvalidCastException here.
            currentQrCode = (string)data;
            // Only a refresh resets the QR and countdown status before the code is generated.
            if (isFresh == true)
            {
                LoggerHelper.Info("刷新二维码 @_@ !!! currentQrCode->" + currentQrCode);
                qrCodePayPresenter.ResetQrCodeStatus();
                qrCodePayPresenter.ResetCountdownStatus();
            }
            qrCodePayPresenter.ShouldGenerualQrCode(data, isFresh);
        }

        #endregion

        #region 倒计时相关

        private void ShouldStartShowCountdownTime()
        {
        }

        //开始倒计时
        private void StartCountdownTimer()
        {

        }

        #endregion

        #region 请求二维码状态

        //开始请求二维码支付状态定时器
        private void StartFetchQrCodePayStatusTimer()
        {
        }

        //不断请求二维码支付状态
        private IEnumerator FetchQrCodePayStatusTimer()
        {
            return null;
        }

        //请求二维码支付状态
        private void FetchQrCodePayStatus()
        {

        }

        //显示请求二维码支付状态
        public void ShouldShowQrCodePayStatus(object data)
        {

        }

        #endregion

        #region 其他功能

        //生成带颜色的二维码(比特位效果)
        private Texture2D GenerateQrImageWithColor(string content, int width, int height, Color color)
        {
            return null;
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
