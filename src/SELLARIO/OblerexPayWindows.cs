using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using ZenFulcrum.EmbeddedBrowser;

namespace SELLARIO
{
	// Token: 0x020003B7 RID: 951
	public class OblerexPayWindows : ZALRARIX.BaseView
	{
		// Token: 0x06002365 RID: 9061 RVA: 0x0050E0E0 File Offset: 0x0050CEE0
		public OblerexPayWindows()
		{
		}

		// Token: 0x0600235F RID: 9055 RVA: 0x0050DA70 File Offset: 0x0050C870
		public override void OnClose()
		{
			base.OnClose();
			// Unsubscribe before loading the blank page so that load does not inject the label.
			this.browser.onLoad -= this.OnBrowserLoad;
			// Loading about:blank replaces the payment page so it does not stay live after
			// closing.
			this.browser.LoadURL("about:blank", false);
		}

		// Token: 0x06002360 RID: 9056 RVA: 0x0050E100 File Offset: 0x0050CF00
		public override void OnInit()
        {
			Console.WriteLine("OblerexWindows OnInit");
			// Paired with the unsubscribe in OnClose; each OnInit adds one more handler.
			this.browser.onLoad += this.OnBrowserLoad;
			this.closeBtn.onClick.AddListener(new UnityAction(this.OnClickClose));
			this.backBtn.onClick.AddListener(new UnityAction(this.OnClickBack));
		}

		private void OnBrowserLoad(JSONNode page)
		{
			this.__UrlLoaded();
		}

		// Token: 0x06002361 RID: 9057 RVA: 0x0050E200 File Offset: 0x0050D000
		private void __UrlLoaded()
		{
			// Runs after every page load, so each navigation appends one more label. The token
			// must be null, empty or at least 10 characters, or Substring throws. A null or empty
			// token shows as NULL.
			this.browser.EvalJS("var newDiv = document.createElement('div');newDiv.innerHTML = 'Browser For History(" + ZALRARIX.Singleton<ZALRARIX.AccountManager>.Instance.GetRegisterChannelType().ToString() + "-" + (string.IsNullOrEmpty(ZALRARIX.Singleton<ZALRARIX.AccountManager>.Instance.Token) ? "NULL" : ZALRARIX.Singleton<ZALRARIX.AccountManager>.Instance.Token.Substring(0, 10)) + ")'; document.body.childNodes[0].appendChild(newDiv);");
		}

		// Token: 0x06002362 RID: 9058 RVA: 0x0050D9D0 File Offset: 0x0050C7D0
		public void OnClickBack()
		{
			// Back only hides the view; it does not step back in browser history.
			base.Hide();
		}

		// Token: 0x06002363 RID: 9059 RVA: 0x0050E0F0 File Offset: 0x0050CEF0
		public void OnClickClose()
		{
			base.Hide();
		}

		// Token: 0x06002364 RID: 9060 RVA: 0x0050E190 File Offset: 0x0050CF90
		public override void OnShow(object payUrl)
		{
            // Convert.ToString turns a null argument into an empty string.
            this.browser.LoadURL(Convert.ToString(payUrl), false);
            Console.WriteLine(string.Format("OblerexPayWindows.OnShow payUrl={0}", payUrl));

        }

		// Token: 0x04000EF0 RID: 3824
		public Browser browser;

		// Token: 0x04000EF1 RID: 3825
		public Button closeBtn;

		// Token: 0x04000EF2 RID: 3826
		public Button backBtn;
	}

	// Token: 0x020003B8 RID: 952
	public class OblerexWebWindows : ZALRARIX.BaseView
	{
		// Token: 0x0600236C RID: 9068 RVA: 0x0050E0E0 File Offset: 0x0050CEE0
		public OblerexWebWindows()
		{
		}

        // Token: 0x06002366 RID: 9062 RVA: 0x0050DA70 File Offset: 0x0050C870
        public override void OnClose()
        {
            base.OnClose();
            // Same order as the pay window: detach the handler first, then blank the page.
            this.browser.onLoad -= this.OnBrowserLoad;
            this.browser.LoadURL("about:blank", false);
        }

        // Token: 0x06002367 RID: 9063 RVA: 0x0050E280 File Offset: 0x0050D080
        public override void OnInit()
        {
            Console.WriteLine("OblerexWindows OnInit");
            this.browser.onLoad += this.OnBrowserLoad;
            this.closeBtn.onClick.AddListener(new UnityAction(this.OnClickClose));
            this.backBtn.onClick.AddListener(new UnityAction(this.OnClickBack));
        }

        private void OnBrowserLoad(JSONNode page)
        {
            this.__UrlLoaded();
        }

        // Token: 0x06002368 RID: 9064 RVA: 0x0050E310 File Offset: 0x0050D110
        private void __UrlLoaded()
        {
            // Same label as the pay window, with the same 10-character token precondition.
            this.browser.EvalJS("var newDiv = document.createElement('div');newDiv.innerHTML = 'Browser For History(" + ZALRARIX.Singleton<ZALRARIX.AccountManager>.Instance.GetRegisterChannelType().ToString() + "-" + (string.IsNullOrEmpty(ZALRARIX.Singleton<ZALRARIX.AccountManager>.Instance.Token) ? "NULL" : ZALRARIX.Singleton<ZALRARIX.AccountManager>.Instance.Token.Substring(0, 10)) + ")'; document.body.childNodes[0].appendChild(newDiv);");
        }

        // Token: 0x06002369 RID: 9065 RVA: 0x0050D9D0 File Offset: 0x0050C7D0
        public void OnClickBack()
        {
            base.Hide();
        }

        // Token: 0x0600236A RID: 9066 RVA: 0x0050E0F0 File Offset: 0x0050CEF0
        public void OnClickClose()
        {
            base.Hide();
        }

        // Token: 0x0600236B RID: 9067 RVA: 0x0050E190 File Offset: 0x0050CF90
        public override void OnShow(object url)
        {
            this.browser.LoadURL(Convert.ToString(url), false);
            Console.WriteLine(string.Format("url={0}", url));

        }

		// Token: 0x04000EF3 RID: 3827
		public Browser browser;

		// Token: 0x04000EF4 RID: 3828
		public Button closeBtn;

		// Token: 0x04000EF5 RID: 3829
		public Button backBtn;
    }
}
