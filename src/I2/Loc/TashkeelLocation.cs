/*
 * Pairs one tashkeel character with an integer position, with no behaviour of its own.
 */
using Il2CppDummyDll;

namespace I2.Loc;

[Token(Token = "0x2000679")]
internal class TashkeelLocation
{
    [Token(Token = "0x4001B76")]
    [FieldOffset(Offset = "0x10")]
    public char tashkeel;

    [Token(Token = "0x4001B77")]
    [FieldOffset(Offset = "0x14")]
    public int position;
}
