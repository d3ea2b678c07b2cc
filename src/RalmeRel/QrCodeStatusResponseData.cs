/*
 * Serializable payload whose fields are all strings, including leftSeconds and
 * antiAddictionExpiredTime, so they must be parsed before use. AntiAddictionRemindData keeps
 * leftSeconds as an int instead.
 */
using System;
using Il2CppDummyDll;

namespace RalmeRel;

[Serializable]
[Token(Token = "0x2000427")]
public class QrCodeStatusResponseData
{
    [Token(Token = "0x4001155")]
    [FieldOffset(Offset = "0x10")]
    public string status;

    [Token(Token = "0x4001156")]
    [FieldOffset(Offset = "0x18")]
    public string statusMsg;

    [Token(Token = "0x4001157")]
    [FieldOffset(Offset = "0x20")]
    public string leftSeconds;

    [Token(Token = "0x4001158")]
    [FieldOffset(Offset = "0x28")]
    public string antiAddictionExpiredTime;
}
