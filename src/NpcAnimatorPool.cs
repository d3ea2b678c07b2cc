using GameFramework;


/// <summary>
/// NpcAnimator池
/// </summary>
public class NpcAnimatorPool
{
    /// <summary>
    /// Static, so one pool is shared by every caller of this class.
    /// </summary>
    private static ComponentPool<NpcAnimator> pool;

    public static void Init()
    {
    }

    public static NpcAnimator Spawn()
    {
        return null;
    }

    public static void Despawn(NpcAnimator animator)
    {
    }

    public static void Adjust()
    {
    }

    public static void SetThreshold(int nMinCount, int nMaxCount)
    {
    }
}
