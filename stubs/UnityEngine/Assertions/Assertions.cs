// Stand-in for the Unity engine (headless): the UnityEngine.Assertions namespace, which UIGuideMaskEffect imports and calls nothing of.
namespace UnityEngine.Assertions
{
}
