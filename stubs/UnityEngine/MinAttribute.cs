// Stand-in for the Unity engine (headless): MinAttribute, an Inspector clamp the headless player doesn't read.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class MinAttribute : Attribute
	{
		public MinAttribute(float min)
		{
		}
	}
}
