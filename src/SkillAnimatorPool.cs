using GameFramework;


/// <summary>
/// SkillAnimator池
/// </summary>
public class SkillAnimatorPool
{
    /// <summary>
    /// Static, so one pool is shared by every caller, separate from the NpcAnimator pool.
    /// </summary>
    private static ComponentPool<SkillAnimator> pool;

    public static void Init()
    {
    }

    public static SkillAnimator Spawn()
    {
        return null;
    }

    public static void Despawn(SkillAnimator animator)
    {
    }

    public static void Adjust()
    {
    }

    public static void SetThreshold(int nMinCount, int nMaxCount)
    {
    }
}
