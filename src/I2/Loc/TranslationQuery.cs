/*
 * Carries one text through a translation request: the text in two forms, its language code, the
 * target codes, and arrays for results and tags.
 */
using Il2CppDummyDll;

namespace I2.Loc;

/// <summary>
/// As a struct it is copied on assignment, but its arrays stay shared by reference between copies.
/// </summary>
[Token(Token = "0x2000625")]
public struct TranslationQuery
{
    [Token(Token = "0x4001A0B")]
    [FieldOffset(Offset = "0x0")]
    public string OrigText;

    [Token(Token = "0x4001A0C")]
    [FieldOffset(Offset = "0x8")]
    public string Text;

    [Token(Token = "0x4001A0D")]
    [FieldOffset(Offset = "0x10")]
    public string LanguageCode;

    [Token(Token = "0x4001A0E")]
    [FieldOffset(Offset = "0x18")]
    public string[] TargetLanguagesCode;

    [Token(Token = "0x4001A0F")]
    [FieldOffset(Offset = "0x20")]
    public string[] Results;

    [Token(Token = "0x4001A10")]
    [FieldOffset(Offset = "0x28")]
    public string[] Tags;
}
