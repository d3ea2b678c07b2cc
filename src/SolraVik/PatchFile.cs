/*
 * Describes one patch file: date and MD5 as strings, size and ver as ints. An int size can be at
 * most 2,147,483,647.
 */
using Il2CppDummyDll;

namespace SolraVik;

[Token(Token = "0x20005B1")]
public class PatchFile
{
    [Token(Token = "0x4001736")]
    [FieldOffset(Offset = "0x10")]
    public string date;

    [Token(Token = "0x4001737")]
    [FieldOffset(Offset = "0x18")]
    public string MD5;

    [Token(Token = "0x4001738")]
    [FieldOffset(Offset = "0x20")]
    public int size;

    [Token(Token = "0x4001739")]
    [FieldOffset(Offset = "0x24")]
    public int ver;
}
