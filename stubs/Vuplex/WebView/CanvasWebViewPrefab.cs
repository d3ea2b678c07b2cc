// Stand-in for the Vuplex web view (a browser, not here): CanvasWebViewPrefab, the UI object that holds a web view; its view is ready at once, as nothing is rendered.
using UnityEngine;

namespace Vuplex.WebView
{
	public class CanvasWebViewPrefab : MonoBehaviour
	{
		public IWebView WebView { get; private set; }

		public static CanvasWebViewPrefab Instantiate()
		{
			CanvasWebViewPrefab prefab = new GameObject("CanvasWebViewPrefab").AddComponent<CanvasWebViewPrefab>();
			prefab.WebView = new HttpWebView();
			return prefab;
		}

		/// <summary>Disposes the web view and destroys the object.</summary>
		public void Destroy()
		{
			WebView.Dispose();
			Destroy(gameObject);
		}
	}
}
