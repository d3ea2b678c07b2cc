// Stand-in for the Unity engine (headless): the UnityEngine.Serialization namespace, which UIHudIconEffect imports and calls nothing of.
namespace UnityEngine.Serialization
{
}
