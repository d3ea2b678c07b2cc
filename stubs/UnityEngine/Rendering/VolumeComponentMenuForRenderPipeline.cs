// Stand-in for Unity's render pipeline core (headless): VolumeComponentMenuForRenderPipeline, where an effect shows in the editor's volume menu.
using System;

namespace UnityEngine.Rendering
{
	[AttributeUsage(AttributeTargets.Class)]
	public class VolumeComponentMenuForRenderPipeline : Attribute
	{
		public VolumeComponentMenuForRenderPipeline(string menu, params Type[] pipelineTypes)
		{
		}
	}
}
