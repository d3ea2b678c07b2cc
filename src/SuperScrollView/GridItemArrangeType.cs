/*
 * Names the four orders for placing grid items, each running from one corner to the opposite one;
 * TopLeftToBottomRight is 0.
 */
using Il2CppDummyDll;

namespace SuperScrollView;

[Token(Token = "0x20005DD")]
public enum GridItemArrangeType
{
    [Token(Token = "0x40017FB")]
    TopLeftToBottomRight,
    [Token(Token = "0x40017FC")]
    BottomLeftToTopRight,
    [Token(Token = "0x40017FD")]
    TopRightToBottomLeft,
    [Token(Token = "0x40017FE")]
    BottomRightToTopLeft
}
