/*
 * Gathers the callbacks and queries used by the login, payment, scan and reporting flows. Results
 * for init, login, logout, pay and scan arrive as On… calls, while GetConfig, the QR URL getters
 * and GetQrLoginAccountData return values directly. SearchXGOrderStatus and VerifyActiveCode
 * return nothing and report back through delegates instead: a pair of
 * PayWindow.SearchOrderStatusCallback values, or OnVerifyActiveCodeSuccess and
 * OnVerifyActiveCodeFail.
 */
using System.Collections.Generic;
using Il2CppDummyDll;

namespace RalmeRel;

[Token(Token = "0x20003D1")]
public interface IKSCallback
{
    [Token(Token = "0x6002446")]
    void OnInitSuccess();

    [Token(Token = "0x6002447")]
    void OnInitFail(int errorCode, string initMsg);

    /// <summary>
    /// isLoginByQrCode defaults to false. The default is fixed into each call site when it
    /// compiles, so changing it only affects callers that are rebuilt.
    /// </summary>
    [Token(Token = "0x6002448")]
    void OnLoginSuccess(string uid, string token, bool isLoginByQrCode = false);

    [Token(Token = "0x6002449")]
    void OnLoginFail(int errorCode, string errorMsg);

    [Token(Token = "0x600244A")]
    void OnLoginCancel(int errorCode, string errorMsg);

    [Token(Token = "0x600244B")]
    void OnLogoutFinish();

    [Token(Token = "0x600244C")]
    void OnPaySuccess();

    [Token(Token = "0x600244D")]
    void OnPayFail();

    [Token(Token = "0x600244E")]
    void OnPayCancel();

    [Token(Token = "0x600244F")]
    void OnPayOthers();

    [Token(Token = "0x6002450")]
    void ReporteXGEvent(string action, string result, string remark, string data_type, Dictionary<string, object> dict);

    [Token(Token = "0x6002451")]
    void ReporteWhaleEvent(string eventId, string eventDesc, int eventVal, Dictionary<string, object> eventBody);

    [Token(Token = "0x6002452")]
    void onScanResultSuccess();

    [Token(Token = "0x6002453")]
    void OnScanResultFail(string msgCode, string msg);

    [Token(Token = "0x6002454")]
    void OnWindowsOpen();

    [Token(Token = "0x6002455")]
    void OnWindowsClose();

    [Token(Token = "0x6002456")]
    void SwitchAndroidLogin();

    [Token(Token = "0x6002457")]
    void SwitchIosLogin();

    /// <summary>
    /// SetConfig and GetConfig pass string keys and values. What GetConfig returns for a key that
    /// was never set is up to the implementer.
    /// </summary>
    [Token(Token = "0x6002458")]
    void SetConfig(string key, string value);

    [Token(Token = "0x6002459")]
    string GetConfig(string key);

    [Token(Token = "0x600245A")]
    void ScanQrCodeLogin();

    [Token(Token = "0x600245B")]
    string GetXGPayQrCodeUrl();

    [Token(Token = "0x600245C")]
    string GetXGPayQrCodeStatusUrl(string currentQrCode);

    /// <summary>
    /// The outcome comes only through statusSuccessCallback or statusFailCallback, so returning
    /// from the call does not mean the search has finished.
    /// </summary>
    [Token(Token = "0x600245D")]
    void SearchXGOrderStatus(string xgTradeNo, PayWindow.SearchOrderStatusCallback statusSuccessCallback, PayWindow.SearchOrderStatusCallback statusFailCallback);

    [Token(Token = "0x600245E")]
    void OnActivatedSuccess(string authInfo);

    [Token(Token = "0x600245F")]
    void VerifyActiveCode(string activeCode, string uid, string authInfo, OnVerifyActiveCodeSuccess successCallback, OnVerifyActiveCodeFail failCallback);

    [Token(Token = "0x6002460")]
    BrariRixAccountData GetQrLoginAccountData();

    [Token(Token = "0x6002461")]
    void LoginAccordingToGameConfig();

    [Token(Token = "0x6002462")]
    void QrCodeAutoLogin(string token);

    [Token(Token = "0x6002463")]
    void OnExit();
}
