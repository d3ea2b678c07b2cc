-- The web view job as a panel script drives it: a page by URL, then an HTML body, in one UniWebViewProxy.
WebViewTest = {}

function WebViewTest.Open()
	WebViewTest.panel = CS.UnityEngine.GameObject("WebViewPanel")
	WebViewTest.proxy = WebViewTest.panel:AddComponent(typeof(CS.UniWebViewProxy))
end

function WebViewTest.LoadUrl(url) WebViewTest.proxy:SetUrl(url) end
-- 1 is UrlType.HtmlContent: the Lua bridge stand-in doesn't reach nested types (CS.UniWebViewProxy.UrlType).
function WebViewTest.LoadBody(body) WebViewTest.proxy:SetUrl(body, 0, 1) end
function WebViewTest.Hide() WebViewTest.panel:SetActive(false) end
function WebViewTest.Close() CS.UnityEngine.Object.Destroy(WebViewTest.panel) end
