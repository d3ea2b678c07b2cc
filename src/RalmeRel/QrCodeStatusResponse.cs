/*
 * Serializable envelope with a string code and msg around a QrCodeStatusResponseData payload. Note
 * that code is a string, not a number.
 */
using System;
using Il2CppDummyDll;

namespace RalmeRel;

[Serializable]
[Token(Token = "0x2000426")]
public class QrCodeStatusResponse
{
    [Token(Token = "0x4001152")]
    [FieldOffset(Offset = "0x10")]
    public string code;

    [Token(Token = "0x4001153")]
    [FieldOffset(Offset = "0x18")]
    public string msg;

    [Token(Token = "0x4001154")]
    [FieldOffset(Offset = "0x20")]
    public QrCodeStatusResponseData data;
}
