/*
 * Lists four fade directions, numbered 0 to 3 by order, with LeftTORight as the default.
 */
using Il2CppDummyDll;

namespace RalmeRel;

[Token(Token = "0x20003F1")]
public enum FadeMode
{
    [Token(Token = "0x4000FD4")]
    LeftTORight,
    [Token(Token = "0x4000FD5")]
    UpToDown,
    [Token(Token = "0x4000FD6")]
    LeftUpTORightDown,
    [Token(Token = "0x4000FD7")]
    LeftDownTORightUp
}
