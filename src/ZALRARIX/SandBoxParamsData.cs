/*
 * Singleton subclass holding two test channel constants, three settable test id and key strings,
 * and two static URL properties.
 */
namespace ZALRARIX
{
	public class SandBoxParamsData : Singleton<SandBoxParamsData>
	{
		public const string XGTestChannelAppId = "1";
		
		public const string XGTestChannelId = "xgtest";

		/// <summary>
		/// Both URL properties read ServiceSettings.BaseUrl on each access, so they always return
		/// the same value.
		/// </summary>
		public static string SandBoxLoginUrl { get { return ServiceSettings.BaseUrl; } }
		
		public static string SandBoxPayNotifyUrl { get { return ServiceSettings.BaseUrl; } }
		
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
        public string XGTestPlanId;
		
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
        public string XGTestAppId;
		
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
        public string XGTestAppKey;
    }
}
