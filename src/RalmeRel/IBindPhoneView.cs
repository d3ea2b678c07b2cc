/*
 * Reports the two steps of binding a phone, sending the SMS captcha and the bind itself. Each step
 * has a success call and a failure call with an int code and a message.
 */
using Il2CppDummyDll;

namespace RalmeRel;

[Token(Token = "0x2000414")]
public interface IBindPhoneView : IBaseView
{
    [Token(Token = "0x6002666")]
    void SendBindPhoneSmsCaptchaSuccess();

    [Token(Token = "0x6002667")]
    void SendBindPhoneSmsCaptchaFail(int code, string msg);

    [Token(Token = "0x6002668")]
    void BindPhoneSuccess();

    [Token(Token = "0x6002669")]
    void BindPhoneFail(int code, string msg);
}
