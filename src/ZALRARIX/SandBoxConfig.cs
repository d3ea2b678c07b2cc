/*
 * Singleton subclass holding a readonly default pay notify URL string.
 */
namespace ZALRARIX
{
	public class SandBoxConfig : Singleton<SandBoxConfig>
	{
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
        public readonly string DefaultSandBoxPayNotifyUrl;
    }
}
