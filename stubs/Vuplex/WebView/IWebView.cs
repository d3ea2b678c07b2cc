// Stand-in for the Vuplex web view (a browser, not here): IWebView, one page; it fetches a URL over HTTP and keeps the page's text, drawing nothing.
namespace Vuplex.WebView
{
	public interface IWebView
	{
		/// <summary>The address last loaded; null after LoadHtml.</summary>
		string Url { get; }

		/// <summary>The page kept: the HTML given, or the body fetched from Url once it has arrived; null before.</summary>
		string Html { get; }

		bool IsDisposed { get; }

		void LoadUrl(string url);

		void LoadHtml(string html);

		void Dispose();
	}
}
