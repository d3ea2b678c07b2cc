// Stand-in for the Unity engine (headless): Matrix4x4, which UICameraController holds for the shaders; nothing here computes with it.
namespace UnityEngine
{
	public struct Matrix4x4
	{
	}
}
