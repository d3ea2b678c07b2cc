/*
 * Receives QR order creation results, with the full CreateQrCodeOrderResponse on both success and
 * failure, plus a sandbox order confirmation.
 */
using Il2CppDummyDll;

namespace RalmeRel;

[Token(Token = "0x2000416")]
public interface IPayView : IBaseView
{
    [Token(Token = "0x600266C")]
    void CreateQrOrderSuccess(CreateQrCodeOrderResponse response);

    [Token(Token = "0x600266D")]
    void CreateQrOrderFail(CreateQrCodeOrderResponse response);

    [Token(Token = "0x600266E")]
    void ConfirmSandboxOrder();
}
