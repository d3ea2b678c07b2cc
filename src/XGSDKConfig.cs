using UnityEngine;

/// <summary>
/// Every setting is a public string on the one shared instance, so a change made through it reaches
/// every reader.
/// </summary>
public class XGSDKConfig : ZALRARIX.Singleton<XGSDKConfig>
{
  // Fields
  public string XgApiVersion; //0x10
  /// <summary>
  /// Held as a string, not a bool, so readers must parse it themselves.
  /// </summary>
  public string SandBoxEnable; //0x18
  public string XgAppId; //0x20
  public string XgProductName; //0x28
  public string XgProductId; //0x30
  public string XgPlanId; //0x38
  public string XgAppKey; //0x40
  public string XgInterfaceType; //0x48
  public string XgUrl2; //0x50
  public string XgAuthUrl; //0x58
  public string XgPortalUrl; //0x60
  public string XgRechargeUrl; //0x68
  public string XgQrCodeUrl; //0x70
  public string XgUpdateUrl; //0x78
  public string XgMonitorUrl; //0x80
  public string XgDataUrl; //0x88
  public string XgActivityUrl; //0x90
  public string XgPushDataUrl; //0x98
  public string XgPrivateCloudUrl; //0xA0
  public string XgChannelId; //0xA8
  public string XgPackingVersion; //0xB0
  public string oblerex_gameId; //0xB8
  public string oblerex_appSecretkey; //0xC0
  public string oblerex_verifySessionUrl; //0xC8
  public string oblerex_sessionSecrectKey; //0xD0
  public string oblerex_paymentSecrectKey; //0xD8
  public string openActivationCode; //0xE0
  public string waresId; //0xE8
  public string xgResFile; //0xF0
  public string xgSignature; //0xF8
}
