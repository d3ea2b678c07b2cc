// Stand-in for the desktop KS SDK: the environments it can run against.
namespace KSVerifyAccountBuilder
{
	public enum TEnvironment : byte
	{
		TEnv_Online = 0,
	}
}
