// Stand-in for the Unity engine (headless): the UnityEngine.Serialization namespace, which UIHonorTitle imports and calls nothing of.
namespace UnityEngine.Serialization
{
}
