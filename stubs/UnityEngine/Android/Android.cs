// Stand-in for the Unity engine (headless): the UnityEngine.Android namespace, which UISeriesSetting imports and calls nothing of.
namespace UnityEngine.Android
{
}
