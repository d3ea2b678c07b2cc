/*
 * Names an item's four corners clockwise from LeftBottom (0) to RightBottom (3).
 */
using Il2CppDummyDll;

namespace SuperScrollView;

[Token(Token = "0x20005DB")]
public enum ItemCornerEnum
{
    [Token(Token = "0x40017F1")]
    LeftBottom,
    [Token(Token = "0x40017F2")]
    LeftTop,
    [Token(Token = "0x40017F3")]
    RightTop,
    [Token(Token = "0x40017F4")]
    RightBottom
}
