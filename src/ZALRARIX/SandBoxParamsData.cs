namespace ZALRARIX
{
	public class SandBoxParamsData : Singleton<SandBoxParamsData>
	{
		/// <summary>
		/// Constants are inlined into callers, so changing one means rebuilding every assembly that
		/// uses it.
		/// </summary>
		public const string XGTestChannelAppId = "1";
		
		public const string XGTestChannelId = "xgtest";

		public const string SandBoxLoginUrl = "http://203.0.113.10:28888";
		
		public const string SandBoxPayNotifyUrl = "http://203.0.113.10:28888";
		
		/// <summary>
		/// Unlike the constants, these test fields stay mutable on the shared singleton.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
        public string XGTestPlanId;
		
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
        public string XGTestAppId;
		
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
        public string XGTestAppKey;
    }
}
