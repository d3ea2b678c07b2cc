/*
 * Shows a login QR code, counts down its lifetime and polls the scan status until a status ends
 * the cycle. OnShow renders the code from the data passed in and starts two coroutines by name:
 * CountdownTimer, which invalidates the code after kXGTotalTime seconds, and
 * FetchQrCodeLoginStatusTimer, which asks the presenter for the scan status in bursts. The
 * presenter gets this window as its View in OnInit and is asked for new codes and statuses.
 * ShowQrCodeLoginImage and ShowQrCodeLoginStatus are public and take the data to show. The boolean
 * flags are shared by the coroutines and the click handlers. Clearing a flag ends its loop at that
 * loop's next check.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;
namespace ZALRARIX
{
    public class QrCodeLoginWindow : BaseView
    {
        [SerializeField] Transform root;

        // 二维码过期倒计时时长
        static readonly int kXGTotalTime = 240;
        [SerializeField] Text title;
        [SerializeField] RectTransform titleRect;     //新增标题的局部位置
        [SerializeField] Button closeButton;
        [SerializeField] Button switchAccountButton;          // 切换账号
        [SerializeField] Image switchAccountButtonImage;      // 切换账号图片
        [SerializeField] CanvasGroup switchAccountCanvas;     // 切换账号按钮的Alpha值控制
        [SerializeField] Image qrCodeImage;
        [SerializeField] CanvasGroup scanTipCanvas;           // 扫描提示的Alpha值控制
        [SerializeField] Image scanTipImage;                  // 扫描提示，用于调换位置
        [SerializeField] Text scanTipText;                    // 扫描提示，用于调换位置
        [SerializeField] Button refreashButton;
        [SerializeField] Text refreashText;
        [SerializeField] Button helperButton;
        [SerializeField] RectTransform helperButtonRect;      // 观考助手RectTransform位置
        [SerializeField] Button downloadButton;               //下载扫帚
        [SerializeField] Text downloadText;                   // 下载扫帚
        [SerializeField] CanvasGroup downloadCanvas;          // 下载扫帚的Alpha值控制
        [SerializeField] CanvasGroup refreshCanvas;           // 刷新二维码的Alpha值控制
        [SerializeField] CanvasGroup tipHelperCanvas;         // 观考助手的Alpha值控制
        [SerializeField] EventTrigger mouseHoverQrCodeTrigger;// 扫一扫成功悬浮监听事件
        [SerializeField] RectTransform tipHelperRect;         // 观考助手RectTransform
        [SerializeField] CanvasGroup switchTipCanvas;         // 切换账号的Alpha值控制
        [SerializeField] EventTrigger mouseHoverAccountLoginTrigger;    // 切换账号按钮鼠标悬浮监听事件
        [SerializeField] Toggle autoLoginToogle;

        float originHelpButtonPositionX;

        /// <summary>
        /// Holds data.ToString() of the last code shown, not the URL that was rendered.
        /// </summary>
        public string currentQrCode = "";
        string downloadUrl = "";
        /// <summary>
        /// Loop condition of FetchQrCodeLoginStatusTimer.
        /// </summary>
        bool isStartFetchQrCodeTimer = false;
        /// <summary>
        /// While true, status polls and manual refreshes are skipped. In this class it is only
        /// reset, by __InvalidQrCode.
        /// </summary>
        public bool isFetchingQrCode = false;
        /// <summary>
        /// Loop condition of CountdownTimer. The refresh button also acts only while it is true.
        /// </summary>
        bool isStartCountdownTimer = false;
        bool isProhibitRefreshQrCode = false;
        /// <summary>
        /// Whole seconds since startup at which the current code's countdown began.
        /// </summary>
        long firstCountdownTime = 0;

        // 扫码状态可选值如下:
        // "created" - 二维码创建好，还没有被扫描
        // "scanned" - 二维码已被扫描，尚未确认
        // "confirmed" - 扫描确认已成功。
        // canceled" - 二维码被扫描确认已取消。
        // "fail" - 扫描确认失败。
        // "expired" - 二维码超时未被使用。
        public string currentStatus = "";
        QrCodeLoginPresenter qrCodeLoginPresenter = new QrCodeLoginPresenter();

        public override void OnInit()
        {
            // The View must be set before any handler below can make the presenter fetch.
            qrCodeLoginPresenter.View = this;
            // Runs once at init, so the root's parent and scale are fixed to the view height
            // factor read at that moment.
            AttachRootToViewer();
            closeButton.onClick.AddListener(() =>
            {
                AudioManager.PlayClickButtonAudio();
                WinManager.Instance.CloseAllUI("QrCodeLoginWindow");
            });
            switchAccountButton.onClick.AddListener(OnClickSwitchAccountButton);
            refreashButton.onClick.AddListener(OnClickRefreshButton);
            downloadButton.onClick.AddListener(__DownLoadGame);
            autoLoginToogle.onValueChanged.AddListener(__OnAutoLoginToogleChange);
            // Both the helper tip and the switch-account tip are driven by EventTriggers that fade
            // a CanvasGroup between alpha 0 and 1.
            __AddPointerEnterListenerToHelperButton();
            __AddPointerExitListenerToHelperButton();
            __AddPointerEnterListenerToAccountLoginButton();
            __AddPointerExitListenerToAccountLoginButton();
        }

        public override void OnShow(object data)
        {
            // Read on every show, so the download button uses the URL configured at that time.
            downloadUrl = GameConfigManager.Instance.GetAppDownloadUrl();
            // The root sits on the canvas beside the window, so it shows and hides with it.
            root.gameObject.SetActive(true);
            // isRefresh is false here, so the root is also moved to its first-show position.
            ShowQrCodeLoginImage(data, false);
        }

        public override void OnClose()
        {
            // Clearing the flags makes any running loop exit at its next check, even if the stops
            // below find nothing to stop.
            isStartFetchQrCodeTimer = false;
            isStartCountdownTimer = false;
            // Stopping by string only reaches coroutines started by string, which is how both are
            // started in this class.
            StopCoroutine("CountdownTimer");
            StopCoroutine("FetchQrCodeLoginStatusTimer");
            root.gameObject.SetActive(false);
        }

        private void AttachRootToViewer()
        {
            // worldPositionStays false keeps the root's local layout under the new canvas.
            // SetAsLastSibling draws it above its earlier siblings.
            root.SetParent(WinManager.Instance.LopperCanvas.transform, false);
            root.SetAsLastSibling();
            // The scale is uniform. For example, a factor of 0.8 gives a scale of (0.8, 0.8, 0.8),
            // and a factor of 1 gives Vector3.one.
            float height = WinManager.Instance.GetCurrentViewHeightFactor();
            if (height != 1)
            {
                root.localScale = new Vector3(height, height, height);
            }
            else
            {
                root.localScale = Vector3.one;
            }
        }

        private void OnClickSwitchAccountButton()
        {
            ShowQrCodeLoginWindow();
        }

        // Without auto login the signed-in code's token is not kept.
        private void __OnAutoLoginToogleChange(bool isOn)
        {
            if (!isOn)
                QrCodeLoginAuthInfoManager.Instance.ClearAuthInfo();
        }

        private void OnPointerEnterHelperButton(BaseEventData data)
        {
            tipHelperCanvas.alpha = 1f;
        }

        private void OnPointerExitHelperButton(BaseEventData data)
        {
            tipHelperCanvas.alpha = 0f;
        }

        private void OnPointerEnterAccountLoginButton(BaseEventData data)
        {
            switchTipCanvas.alpha = 1f;
        }

        private void OnPointerExitAccountLoginButton(BaseEventData data)
        {
            switchTipCanvas.alpha = 0f;
        }

        private void __DownLoadGame()
        {
            Hot.DownLoadGame(downloadUrl);
        }

        void ShowQrCodeLoginWindow()
        {
            // 切换登陆
            AudioManager.PlayClickButtonAudio();
            // login_window is closed and then shown again with 0 as its data. This window is not
            // closed here.
            WinManager.Instance.CloseUI("login_window");
            WinManager.Instance.ShowUI("login_window", 0);
        }

        void OnClickRefreshButton()
        {
            // A refresh is ignored while a fetch is in flight or when no countdown is running, for
            // example after a confirmed, cancelled or failed status.
            if (isFetchingQrCode)
                return;
            if (!isStartCountdownTimer)
                return;
            isProhibitRefreshQrCode = true;
            isStartCountdownTimer = false;
            StopCoroutine("CountdownTimer");
            // The old code is blanked at once, so it cannot be scanned while the new one is
            // fetched.
            qrCodeImage.sprite = null;
            AudioManager.PlayClickButtonAudio();

            qrCodeLoginPresenter.FetchQrLoginCode();
        }

        //显示当前二维码
        public void ShowQrCodeLoginImage(object data, bool isRefresh)
        {
            if (qrCodeImage == null)
                return;

            // 二维码渲染
            string url = qrCodeLoginPresenter.GetQrPayUrl(data);
            currentQrCode = data.ToString();
            // The code is 230×230. Dark modules take the colour 0x061D18, and all other pixels are
            // white.
            Texture2D qrCode = __GenerateQrImageWithColor(url, 230, 230, new Color32(0x06, 0x1D, 0x18, 0xFF));
            qrCodeImage.sprite = Sprite.Create(qrCode, new Rect(0.0f, 0.0f, qrCode.width, qrCode.height), new Vector2(0.5f, 0.5f));
            // An expired code hid the image; the new one is shown.
            qrCodeImage.enabled = true;

            // 开始轮询二维码状态
            isProhibitRefreshQrCode = false;
            // Only the first show moves the root to (0, 10). Refreshes keep the position it has.
            if (!isRefresh)
            {
                // 切换登陆，二维码加大提示文字间的Y轴位置
                root.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 10f);
            }

            // Both loops restart for each code. The countdown's start time resets to now, so every
            // code gets the full kXGTotalTime.
            StartShowCountdownTime();
            StartFetchQrCodeLoginStatusTimer();
        }

        void StartShowCountdownTime()
        {
            isStartCountdownTimer = true;
            firstCountdownTime = (long)Time.realtimeSinceStartup;
            StartCountdownTimer();
        }

        void StartFetchQrCodeLoginStatusTimer()
        {
            isStartFetchQrCodeTimer = true;
            // The last code's loop may still run (a refresh leaves it on); one loop polls at a time.
            StopCoroutine("FetchQrCodeLoginStatusTimer");
            StartCoroutine("FetchQrCodeLoginStatusTimer");
        }

        /// <summary>
        /// Every second it checks whether more than SYVORO.kPolingInterval seconds have passed
        /// since the last burst. A burst then runs kPolingInterval half-second steps and polls on
        /// each even step. For example, with an interval of 4, polls go out at steps 0 and 2, one
        /// second apart, and the burst lasts 2 seconds.
        /// </summary>
        IEnumerator FetchQrCodeLoginStatusTimer()
        {
            float currentTime = 0;
            float lastTime = Time.realtimeSinceStartup;
            while (isStartFetchQrCodeTimer)
            {
                currentTime = Time.realtimeSinceStartup;
                if (currentTime - lastTime > SYVORO.kPolingInterval)
                {
                    for (int i = 0; i < SYVORO.kPolingInterval; i++)
                    {
                        if (i % 2 == 0)
                        {
                            FetchQrCodeLoginStatus();
                        }
                        yield return new WaitForSeconds(0.5f);
                    }
                    // lastTime takes the time read before the burst, so the burst's own duration
                    // counts toward the next gap.
                    lastTime = currentTime;
                }
                yield return new WaitForSeconds(1);
            }
        }

        void FetchQrCodeLoginStatus()
        {
            // At most one status request is started while a fetch is marked in flight.
            if (isFetchingQrCode)
                return;

            qrCodeLoginPresenter.FetchScanQrCodeStatus();
        }
        void StartCountdownTimer()
        {
            // Stopping first keeps a single countdown, so a restart does not leave two loops
            // invalidating the code.
            StopCoroutine("CountdownTimer");
            StartCoroutine("CountdownTimer");
        }

        /// <summary>
        /// Checks ten times a second against real time, so the countdown is not slowed by
        /// Time.timeScale.
        /// </summary>
        IEnumerator CountdownTimer()
        {
            long lastSecond = 0;
            while (isStartCountdownTimer)
            {
                // Values are truncated to whole seconds. For example, with a start of 100 and a
                // current time of 340.7, the result is 240 - 240 = 0. At 341.0 it is -1, and the
                // code is invalidated.
                long remianTime = kXGTotalTime - ((long)Time.realtimeSinceStartup - firstCountdownTime);
                // lastSecond records the last non-negative whole second seen.
                if (remianTime >= 0 && lastSecond != remianTime)
                {
                    lastSecond = remianTime;
                }
                //二维码倒计时已完成，服务端已经过期
                if (remianTime < 0)
                {
                    __InvalidQrCode();
                    yield break;
                }
                else
                {
                    yield return new WaitForSeconds(0.1f);
                }
            }
        }

        // 二维码状态展示
        public void ShowQrCodeLoginStatus(object data)
        {
            // The status arrives as an object, and only its ToString() value is matched. Unknown
            // values fall through with no effect.
            currentStatus = data.ToString();
            switch (currentStatus)
            {
                case "scanned":  // 二维码已被扫描，尚未确认
                    // A scanned but unconfirmed code keeps both loops running.
                    break;
                case "confirmed":  // 扫描确认已成功。 
                    // Confirmation stops polling and the countdown. No new code is requested here.
                    isStartFetchQrCodeTimer = false;
                    isStartCountdownTimer = false;
                    break;
                case "canceled":  // 二维码被扫描确认已取消
                                  // 刷新二维码
                    isStartFetchQrCodeTimer = false;
                    isStartCountdownTimer = false;
                    // A cancelled scan stops both loops and asks for a fresh code.
                    qrCodeLoginPresenter.FetchQrLoginCode();
                    break;
                case "fail":  // 扫描确认失败
                              // 刷新二维码
                    isStartFetchQrCodeTimer = false;
                    isStartCountdownTimer = false;
                    // A failed confirmation is handled the same way as a cancelled one.
                    qrCodeLoginPresenter.FetchQrLoginCode();
                    break;
                case "expired":  // 二维码超时未被使用
                                 // 刷新二维码
                    __InvalidQrCode();
                    break;
                // The client's own timeout only hides the image. It neither stops the loops nor
                // requests a new code.
                case "customer_timeout"://客户端自己的超时
                    //让失效的二维码不可见
                    qrCodeImage.enabled = false;
                    break;
                case "pending":
                    // Hides both parts of the scan tip.
                    scanTipImage.enabled = false;
                    scanTipText.enabled = false;
                    break;
                default:
                    break;
            }
        }


        // 生成带颜色的二维码图片
        private Texture2D __GenerateQrImageWithColor(string content, int width, int height, Color color)
        {
            // Encodes the content into a module matrix. The matrix is packed into row-major ARGB
            // ints and then copied into a texture.
            ByteMatrix matrix;
            try
            {
                QRCodeWriter writer = new QRCodeWriter();
                // The writer is given the target size, so the matrix is already width×height. Any
                // encoding exception makes the method return null.
                matrix = writer.encode(content, BarcodeFormat.QR_CODE, width, height, null);
            }
            catch (Exception ex)
            {
                return null;
            }

            int[] pixels = new int[width * height];

            for (int y = 0; y < height; y++)
            {
                // pixels[y*width + x] holds matrix row y, column x.
                int offset = y * width;
                for (int x = 0; x < width; x++)
                {
                    // Set modules take the packed ARGB form of color from ReturnInt. Unset modules
                    // are opaque white.
                    pixels[offset + x] = matrix.get_Renamed(x, y) != 0 ? XGDataUtil.ReturnInt(color) : unchecked((int)0xffFFFFFF);
                }
            }

            Texture2D img = new Texture2D(width, height);
            for (int x = 0; x < width; x++)
            {
                for (int y = 0; y < height; y++)
                {
                    // Matrix row x lands on texture row width-1-x, which puts the top row at the
                    // top because texture y runs upward. Column y lands on texture column
                    // height-1-y. The RGB values are unpacked from the int, and alpha is forced to
                    // 255. The indices only match because width and height are equal here.
                    img.SetPixel(height - 1 - y, width - 1 - x, new Color32((byte)((pixels[x * width + y] >> 16) & 0xff), (byte)((pixels[x * width + y] >> 8) & 0xff), (byte)(pixels[x * width + y] & 0xff), 255));
                }
            }

            // Apply uploads the SetPixel changes to the GPU. Without it, the sprite would show the
            // texture's old contents.
            img.Apply();
            return img;
        }

        void __InvalidQrCode()
        {
            // Hides the dead code and stops both loops. Clearing isFetchingQrCode lets the new
            // fetch and later polls run.
            qrCodeImage.enabled = false;
            isStartFetchQrCodeTimer = false;
            isStartCountdownTimer = false;
            isFetchingQrCode = false;
            qrCodeLoginPresenter.FetchQrLoginCode();
        }


        // 一键添加鼠标悬浮监听事件
        void __AddPointerEnterListenerToHelperButton()
        {
            // The helper tip listens on mouseHoverQrCodeTrigger, not on the helper button itself.
            UnityAction<BaseEventData> onEnter = new UnityAction<BaseEventData>(OnPointerEnterHelperButton);
            XGDataUtil.AddTriggerListener(mouseHoverQrCodeTrigger, EventTriggerType.PointerEnter, onEnter);
        }

        void __AddPointerExitListenerToHelperButton()
        {
            UnityAction<BaseEventData> onExit = new UnityAction<BaseEventData>(OnPointerExitHelperButton);
            XGDataUtil.AddTriggerListener(mouseHoverQrCodeTrigger, EventTriggerType.PointerExit, onExit);
        }

        void __AddPointerEnterListenerToAccountLoginButton()
        {
            UnityAction<BaseEventData> onEnter = new UnityAction<BaseEventData>(OnPointerEnterAccountLoginButton);
            // The switch-account tip uses its own trigger, so both tips can be shown at the same
            // time.
            XGDataUtil.AddTriggerListener(mouseHoverAccountLoginTrigger, EventTriggerType.PointerEnter, onEnter);
        }

        void __AddPointerExitListenerToAccountLoginButton()
        {
            UnityAction<BaseEventData> onExit = new UnityAction<BaseEventData>(OnPointerExitAccountLoginButton);
            XGDataUtil.AddTriggerListener(mouseHoverAccountLoginTrigger, EventTriggerType.PointerExit, onExit);
        }
    }
}
