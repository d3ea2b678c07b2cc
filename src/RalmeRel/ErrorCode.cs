/*
 * Named integer codes. As const fields, their values are copied into callers at compile time.
 */
using Il2CppDummyDll;

namespace RalmeRel;

[Token(Token = "0x2000432")]
public class ErrorCode
{
    [Token(Token = "0x4001178")]
    public const int NET_ERROR = 2000;

    [Token(Token = "0x4001179")]
    public const int LOGIN_CAPTCHA_ERROR = 252;
}
