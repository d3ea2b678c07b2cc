/*
 * Holds a real name and an ID card number as strings, with two flags, canGoBack and
 * forcedVerifyIdCard, both false by default.
 */
using Il2CppDummyDll;

namespace RalmeRel;

[Token(Token = "0x200040B")]
public class VerifyNameData
{
    public string realName;

    public string idCardNumber;

    [Token(Token = "0x40010B9")]
    [FieldOffset(Offset = "0x10")]
    public bool canGoBack;

    [Token(Token = "0x40010BA")]
    [FieldOffset(Offset = "0x11")]
    public bool forcedVerifyIdCard;
}
