/*
 * Drives a bulletin demo screen. A button builds a request URL, either the typed text as-is or a
 * server prefix from the checked toggle plus the typed ID, hands it to the content puller
 * singleton and registers ShowUrlCallback. When that callback fires, FillContainer copies the
 * puller's titles and contents into the container and the tab group is resized to the reported
 * count. The static FillContainer is also what the tab group calls to refill on each tab change.
 * Separate inputs shift and shrink the scroll view by a margin clamped to 0..200.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Cola.UI.v02.Bulletin.Demo
{
    public class BulletinDemoMain : MonoBehaviour
    {
        //公告容器
        public BulletinContainer bulletinContainer;

        //InputField
        public InputField inputFieldID;
        //请求按钮
        public Button btnHttpGet;
        //清空
        public Button btnClear;

        //toggle
        public Toggle toggleID;
        public Toggle toggleURL;

        //设置窗口属性
        public InputField inputFieldWinWidth;
        public InputField inputFieldWinHeight;
        public Button btnChangeWinSize;

        public RectTransform rectTransformScrollView;

        public BulletinTabGroup tabGroup;

        public GameObject gameObjectToggleUrlGroup;

        public Toggle toggleInternal;
        public Toggle toggleTest;
        public Toggle toggleChinese;
        public Toggle toggleHK;
        /// <summary>
        /// Each server prefix ends in "id=", so the typed ID text is appended straight after it
        /// with no separator or encoding. The servers are the maker's services, at the setting's base URL.
        /// </summary>
        private static readonly string DEFINE_INTERNAL_URL = ZALRARIX.ServiceSettings.BaseUrl + "api/gmInfo/textareaRich?id=";
        //测试地址
        private static readonly string DEFINE_TEST_URL = ZALRARIX.ServiceSettings.BaseUrl + "api/gmInfo/textareaRich?id=";
        //大陆地址
        private static readonly string DEFINE_CHINESE_URL = ZALRARIX.ServiceSettings.BaseUrl + "api/gmInfo/textareaRich?id=";
        //港澳台地址
        private static readonly string DEFINE_HK_URL = ZALRARIX.ServiceSettings.BaseUrl + "api/gmInfo/textareaRich?id=";

        /// <summary>
        /// Last count reported by the puller callback; handed to the tab group so it shows that
        /// many tabs.
        /// </summary>
        private int nBulletinContentCount;
        /// <summary>
        /// URL of the last request, whether typed in full or built from a prefix.
        /// </summary>
        private string selectedUrl;

        void Start()
        {
            // Shows the server toggle group as if URL mode were switched on; it does not change
            // any toggle's state.
            OnToggleInputURL(true);
            // Default layout inset; the 10 written into the size fields below is not applied until
            // the resize button is pressed.
            rectTransformScrollView.anchoredPosition = new Vector2(8, -135);
            rectTransformScrollView.sizeDelta = new Vector2(-16, -220);
            OnBtnClearClick();
            inputFieldWinWidth.text = "10";
            inputFieldWinHeight.text = "10";
            Debug.Log("资源路径:" + Application.persistentDataPath);
        }

        /// <summary>
        /// 输入ID开关
        /// </summary>
        public void OnToggleInputID(bool b)
        {
            // Acts only when switched on; switching off leaves the group's visibility as it was.
            if (b)
            {
                gameObjectToggleUrlGroup.SetActive(false);
            }
        }

        /// <summary>
        /// 输入URL开关
        /// </summary>
        public void OnToggleInputURL(bool b)
        {
            // Like the ID toggle, only the on event changes the group, here showing it.
            if (b)
            {
                gameObjectToggleUrlGroup.SetActive(true);
            }
        }

        /// <summary>
        /// HTTP请求
        /// </summary>
        public void OnBtnHttpGetClick()
        {
            var requestURL = "";
            // URL mode is checked first, so if both mode toggles are on the text is used as a full
            // URL. Empty input clears the display and sends no request.
            if (toggleURL.isOn)
            {
                var strRequestURL = inputFieldID.text;
                if (string.IsNullOrEmpty(strRequestURL))
                {
                    OnBtnClearClick();
                    return;
                }

                requestURL = strRequestURL;
            }
            else if (toggleID.isOn)
            {
                var strIDList = inputFieldID.text;
                if (string.IsNullOrEmpty(strIDList))
                {
                    OnBtnClearClick();
                    return;
                }

                // The first checked server toggle wins, in the order internal, test, mainland,
                // Hong Kong; with none checked, or neither mode on, requestURL keeps its initial
                // value and is still passed to the puller.
                if (toggleInternal.isOn)
                {
                    requestURL = DEFINE_INTERNAL_URL + strIDList;
                }
                else if (toggleTest.isOn)
                {
                    requestURL = DEFINE_TEST_URL + strIDList;
                }
                else if (toggleChinese.isOn)
                {
                    requestURL = DEFINE_CHINESE_URL + strIDList;
                }
                else if (toggleHK.isOn)
                {
                    requestURL = DEFINE_HK_URL + strIDList;
                }
            }

            selectedUrl = requestURL;
            // The URL is wrapped in a one-element list, and the callback is registered after the
            // pull call on every click.
            Seasun.tc.UB.ContentPullerManager.Instance.pull(new List<string>(new string[] { selectedUrl }));
            Seasun.tc.UB.ContentPullerManager.Instance.registerCallBack(ShowUrlCallback);
        }

        void ShowUrlCallback(int nBulletinCount)
        {
            // Fills the container before the count reaches the tab group, whose ResetCount
            // switches the first tab on when the count is above zero.
            FillContainer(bulletinContainer);
            nBulletinContentCount = nBulletinCount;
            tabGroup.ResetCount(nBulletinContentCount);
        }

        /// <summary>
        /// Puts the pulled notices into the container, each under its title.
        /// </summary>
        public static void FillContainer(BulletinContainer container)
        {
            container.ClearBulletin();
            var puller = Seasun.tc.UB.ContentPullerManager.Instance;
            // Loops over content and indexes title with the same i, so title needs at least as
            // many entries as content.
            for (int i = 0; i < puller.content.Count; i++)
            {
                container.AddBulletin(puller.title[i], puller.content[i]);
            }
        }

        //点击清楚
        public void OnBtnClearClick()
        {
            // Empties the container and resets the tab list to just the hidden template toggle.
            bulletinContainer.ClearBulletin();
            tabGroup.ClearToggle();
        }
        //调整窗口大小
        public void OnBtnChangeWinSize()
        {
            ChangeWinSize();
        }

        void ChangeWinSize()
        {
            // Clears content before validating, so even rejected input leaves the display empty.
            OnBtnClearClick();
            string strWidth = inputFieldWinWidth.text;
            // Empty or non-integer width returns before touching the layout; height is checked the
            // same way below.
            if (string.IsNullOrEmpty(strWidth))
            {
                return;
            }

            int nWidth = 0;
            if (!int.TryParse(strWidth, out nWidth))
            {
                return;
            }

            // Clamps to 0..200; for example 250 becomes 200 and -5 becomes 0. Height gets the same
            // clamp.
            if (nWidth < 0)
            {
                nWidth = 0;
            }
            if (nWidth > 200)
            {
                nWidth = 200;
            }


            string strHeight = inputFieldWinHeight.text;
            if (string.IsNullOrEmpty(strHeight))
            {
                return;
            }

            int nHeight = 0;
            if (!int.TryParse(strHeight, out nHeight))
            {
                return;
            }

            if (nHeight < 0)
            {
                nHeight = 0;
            }
            if (nHeight > 200)
            {
                nHeight = 200;
            }

            // Width is a margin on both sides; height moves the top edge down and shortens the
            // view. With 10 and 10: position (10, -10), sizeDelta (-20, -230).
            rectTransformScrollView.anchoredPosition = new Vector2(nWidth, -nHeight);
            rectTransformScrollView.sizeDelta = new Vector2(-nWidth * 2, -220 - nHeight);
        }
    }
}
