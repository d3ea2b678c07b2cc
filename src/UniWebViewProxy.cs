using TableConfig;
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
        return null;
    }

    public void SetUrl(string url, int pageIndex = 0, UrlType type = UrlType.Normal)
    {
    }

    #region UNIBill

    private void OnDisable()
    {
    }

    private void OnEnable()
    {
    }

    #endregion
}
