/*
 * Pay type strings. MOBILE equals LoginType.MOBILE_QRCODE, so the two cannot be told apart by
 * value alone.
 */
using Il2CppDummyDll;

namespace RalmeRel;

[Token(Token = "0x200043D")]
public class PayType
{
    [Token(Token = "0x4001193")]
    public const string WECHAT = "wxQrCode";

    [Token(Token = "0x4001194")]
    public const string ALI = "aliQrCode";

    [Token(Token = "0x4001195")]
    public const string MOBILE = "mobileQrCode";
}
