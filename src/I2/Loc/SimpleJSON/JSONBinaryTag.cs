/*
 * Names the kinds of node in a binary JSON form, one tag per kind.
 */
using Il2CppDummyDll;

namespace I2.Loc.SimpleJSON;

[Token(Token = "0x200067E")]
public enum JSONBinaryTag
{
    /// <summary>
    /// Numbering starts at 1 and runs to FloatValue at 7, so a default 0 matches no tag.
    /// </summary>
    [Token(Token = "0x4001B7D")]
    Array = 1,
    [Token(Token = "0x4001B7E")]
    Class,
    [Token(Token = "0x4001B7F")]
    Value,
    [Token(Token = "0x4001B80")]
    IntValue,
    [Token(Token = "0x4001B81")]
    DoubleValue,
    [Token(Token = "0x4001B82")]
    BoolValue,
    [Token(Token = "0x4001B83")]
    FloatValue
}
