/*
 * Login type strings. MOBILE_QRCODE has the same value, "mobileQrCode", as PayType.MOBILE.
 */
using Il2CppDummyDll;

namespace RalmeRel;

[Token(Token = "0x200043A")]
public class LoginType
{
    [Token(Token = "0x400118C")]
    public const string MOBILE_QRCODE = "mobileQrCode";

    [Token(Token = "0x400118D")]
    public const string MOBILE_SMS = "mobileSms";

    [Token(Token = "0x400118E")]
    public const string ACCOUNT_PWD = "accountPassword";
}
