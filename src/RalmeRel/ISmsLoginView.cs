/*
 * Receives the SMS login steps: captcha sent (a fuzzyMobile string) or failed, a FuzzyMobile array
 * to choose from, and login success as JSON or failure.
 */
using Il2CppDummyDll;

namespace RalmeRel;

[Token(Token = "0x2000418")]
public interface ISmsLoginView : IBaseView
{
    [Token(Token = "0x6002673")]
    void SendSmsCaptchaSuccess(string fuzzyMobile);

    [Token(Token = "0x6002674")]
    void SendSmsCaptchaFailure(string errorMsg);

    [Token(Token = "0x6002675")]
    void ChooseFuzzyMobile(FuzzyMobile[] fuzzyMobileList);

    [Token(Token = "0x6002676")]
    void SmsLoginSuccess(string resultJson);

    [Token(Token = "0x6002677")]
    void SmsLoginFail(string msg);
}
