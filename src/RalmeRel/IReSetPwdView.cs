/*
 * Receives results for resetting a password and for sending the forgot-password message. Each is a
 * success call, or a failure with an int code and a message.
 */
using Il2CppDummyDll;

namespace RalmeRel;

[Token(Token = "0x2000417")]
public interface IReSetPwdView : IBaseView
{
    [Token(Token = "0x600266F")]
    void ReSetPasswordSuccess();

    [Token(Token = "0x6002670")]
    void ReSetPasswordFail(int code, string msg);

    [Token(Token = "0x6002671")]
    void SendForGetPasswordSuccess();

    [Token(Token = "0x6002672")]
    void SendForGetPasswordFail(int code, string msg);
}
