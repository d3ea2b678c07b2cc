/*
 * Holds one flag for whether a go-back button is shown; it defaults to false.
 */
using Il2CppDummyDll;

namespace RalmeRel;

[Token(Token = "0x20003F8")]
public class LoginData
{
    [Token(Token = "0x4001004")]
    [FieldOffset(Offset = "0x10")]
    public bool isShowGoBackButton;
}
