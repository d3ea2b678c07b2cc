/*
 * Holds a countdown in whole seconds and two flags: whether this is a login, and whether that
 * login came by QR code.
 */
using Il2CppDummyDll;

namespace RalmeRel;

[Token(Token = "0x20003E8")]
public class AntiAddictionRemindData
{
    [Token(Token = "0x4000F95")]
    [FieldOffset(Offset = "0x10")]
    public int leftSeconds;

    [Token(Token = "0x4000F96")]
    [FieldOffset(Offset = "0x14")]
    public bool isLogin;

    [Token(Token = "0x4000F97")]
    [FieldOffset(Offset = "0x15")]
    public bool isLoginByQrCode;
}
