/*
 * Names plural categories from Zero to Plural, numbered 0 to 5 by order, so reordering members
 * changes their values.
 */
using Il2CppDummyDll;

namespace I2.Loc;

[Token(Token = "0x200061D")]
public enum ePluralType
{
    [Token(Token = "0x40019F8")]
    Zero,
    [Token(Token = "0x40019F9")]
    One,
    [Token(Token = "0x40019FA")]
    Two,
    [Token(Token = "0x40019FB")]
    Few,
    [Token(Token = "0x40019FC")]
    Many,
    [Token(Token = "0x40019FD")]
    Plural
}
