/*
 * Success callback for IKSCallback.VerifyActiveCode; it takes no arguments and returns nothing.
 */
using Il2CppDummyDll;

namespace RalmeRel;

[Token(Token = "0x20003E3")]
public delegate void OnVerifyActiveCodeSuccess();
