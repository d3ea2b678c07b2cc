/*
 * Receives the outcome of sending a forgot-password SMS: success, or failure with an int code and
 * a message.
 */
using Il2CppDummyDll;

namespace RalmeRel;

[Token(Token = "0x2000415")]
public interface IForgetPwdView : IBaseView
{
    [Token(Token = "0x600266A")]
    void OnSendForgetPasswordSmsSuccess();

    [Token(Token = "0x600266B")]
    void OnSendForgetPasswordSmsFail(int code, string msg);
}
