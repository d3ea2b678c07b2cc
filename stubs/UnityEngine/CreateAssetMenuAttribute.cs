// Stand-in for the Unity engine (headless): CreateAssetMenu, the editor's menu entry for a ScriptableObject type; no editor here.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class CreateAssetMenuAttribute : Attribute
	{
	}
}
