-- The web view as a panel script drives it: a page by URL, then an HTML body, in one UniWebViewProxy.
WebViewTest = {}

function WebViewTest.Open()
	WebViewTest.panel = CS.UnityEngine.GameObject("WebViewPanel")
	WebViewTest.proxy = WebViewTest.panel:AddComponent(typeof(CS.UniWebViewProxy))
end

function WebViewTest.LoadUrl(url) WebViewTest.proxy:SetUrl(url) end
function WebViewTest.LoadBody(body) WebViewTest.proxy:SetUrl(body, 0, CS.UniWebViewProxy.UrlType.HtmlContent) end
function WebViewTest.Hide() WebViewTest.panel:SetActive(false) end
function WebViewTest.Close() CS.UnityEngine.Object.Destroy(WebViewTest.panel) end
