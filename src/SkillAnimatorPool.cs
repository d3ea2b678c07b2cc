

/// <summary>
/// SkillAnimator池
/// </summary>
public class SkillAnimatorPool
{
    /// <summary>
    /// Created once by Init and shared by every static method; Despawn and Adjust do nothing while
    /// it is null.
    /// </summary>
    private static ComponentPool<SkillAnimator> pool;

    public static void Init()
    {
        if (pool != null)
        {
            return;
        }
        pool = new ComponentPool<SkillAnimator>("Assets/Prefab/Skill/SkillAnimator", "SkillAnimatorPool");
        // At most 64 idle instances are kept; a return past that limit destroys its object
        // instead.
        pool.nMaxCount = 64;
        pool.OnRecycle = animator => animator.OnRecycle();
    }

    public static SkillAnimator Spawn()
    {
        Init();
        return pool.Spawn();
    }

    public static void Despawn(SkillAnimator animator)
    {
        if (pool != null)
        {
            pool.Despawn(animator);
        }
    }

    public static void Adjust()
    {
        if (pool != null)
        {
            pool.Adjust();
        }
    }

    public static void SetThreshold(int nMinCount, int nMaxCount)
    {
        Init();
        // Only Adjust2MinCount reads nMinCount; the new values apply to later returns and later
        // Adjust calls.
        pool.nMinCount = nMinCount;
        pool.nMaxCount = nMaxCount;
    }
}
