// Stand-in for Unity's render pipeline core (headless): CommandBufferPool, gives out named command buffers.
namespace UnityEngine.Rendering
{
	public static class CommandBufferPool
	{
		public static CommandBuffer Get(string name)
		{
			return new CommandBuffer { name = name };
		}

		public static void Release(CommandBuffer buffer)
		{
		}
	}
}
