/*
 * Receives account login results: a JSON string on success, or a long code, a message and a base64
 * captcha on failure.
 */
using Il2CppDummyDll;

namespace RalmeRel;

[Token(Token = "0x2000413")]
public interface IAccountLoginView : IBaseView
{
    [Token(Token = "0x6002664")]
    void OnAccountLoginSuccess(string resultJson);

    [Token(Token = "0x6002665")]
    void OnAccountLoginFail(long code, string msg, string captchaBase64);
}
