// Stand-in for the Vuplex web view (a browser, not here): the IWebView that fetches a URL over HTTP on a worker and keeps the text it gets.
using System.Net.Http;
using System.Threading.Tasks;
using UnityEngine;

namespace Vuplex.WebView
{
	public class HttpWebView : IWebView
	{
		static readonly HttpClient s_http = new HttpClient();

		volatile string m_html;
		int m_load;

		public string Url { get; private set; }

		public string Html
		{
			get { return m_html; }
		}

		public bool IsDisposed { get; private set; }

		public void LoadUrl(string url)
		{
			Url = url;
			m_html = null;
			int load = ++m_load;
			Task.Run(async () =>
			{
				try
				{
					string html = await s_http.GetStringAsync(url);
					// A page asked for later, or a disposed view, keeps what it has.
					if (load == m_load && !IsDisposed)
						m_html = html;
				}
				catch (System.Exception e)
				{
					Debug.LogWarning("WebView: " + url + ": " + e.Message);
				}
			});
		}

		public void LoadHtml(string html)
		{
			Url = null;
			++m_load;
			m_html = html;
		}

		public void Dispose()
		{
			IsDisposed = true;
			m_html = null;
		}
	}
}
