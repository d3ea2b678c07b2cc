/*
 * Language flags with the values 1, 2 and 4, one bit each, so they can be combined bitwise.
 */
using Il2CppDummyDll;

namespace I2.Loc;

[Token(Token = "0x200062E")]
public enum eLanguageDataFlags
{
    [Token(Token = "0x4001A2F")]
    DISABLED = 1,
    [Token(Token = "0x4001A30")]
    KEEP_LOADED = 2,
    [Token(Token = "0x4001A31")]
    NOT_LOADED = 4
}
