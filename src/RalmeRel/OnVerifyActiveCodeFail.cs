/*
 * Failure callback for VerifyActiveCode; it receives only a message string.
 */
using Il2CppDummyDll;

namespace RalmeRel;

[Token(Token = "0x20003E4")]
public delegate void OnVerifyActiveCodeFail(string msg);
