// SceneModule imports Game.CommonMath and takes nothing from it; the namespace must exist.
namespace Game.CommonMath
{
}
