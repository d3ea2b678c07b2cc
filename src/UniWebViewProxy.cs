using UnityEngine;
using UnityEngine.UI;
using Vuplex.WebView;
using XLua;
#if UNITY_ANDROID
using JsonFx.Json;
#endif

public class UniWebViewProxy : MonoBehaviour
{
    public enum UrlType
    {
        Normal,
        HtmlContent,
    }

    private CanvasWebViewPrefab _webViewPrefab;
    private string _reqLoadUrl;
    private UrlType _type;

    private string CombineHtmlCode(string bodyContent)
    {
        return "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><meta name=\"viewport\" content=\"width=device-width, initial-scale=1\"></head><body>" + bodyContent + "</body></html>";
    }

    public void SetUrl(string url, int pageIndex = 0, UrlType type = UrlType.Normal)
    {
        _reqLoadUrl = url;
        _type = type;
        if (isActiveAndEnabled)
            LoadRequest();
    }

    /// <summary>
    /// Creates the web view on first use and loads the last request into it.
    /// </summary>
    private void LoadRequest()
    {
        if (_reqLoadUrl == null)
            return;
        if (_webViewPrefab == null)
        {
            _webViewPrefab = CanvasWebViewPrefab.Instantiate();
            _webViewPrefab.transform.SetParent(transform, false);
        }
        if (_type == UrlType.HtmlContent)
            _webViewPrefab.WebView.LoadHtml(CombineHtmlCode(_reqLoadUrl));
        else
            _webViewPrefab.WebView.LoadUrl(_reqLoadUrl);
    }

    #region UNIBill

    private void OnDisable()
    {
        if (_webViewPrefab != null)
        {
            _webViewPrefab.Destroy();
            _webViewPrefab = null;
        }
    }

    private void OnEnable()
    {
        // A page set while the view was torn down comes back when it shows again.
        LoadRequest();
    }

    #endregion
}
