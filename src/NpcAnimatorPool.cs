

/// <summary>
/// NpcAnimator池
/// </summary>
public class NpcAnimatorPool
{
    /// <summary>
    /// Shared by all the static methods and created lazily by Init; it stays null until Spawn, Init
    /// or SetThreshold first runs.
    /// </summary>
    private static ComponentPool<NpcAnimator> pool;

    public static void Init()
    {
        if (pool != null)
        {
            return;
        }
        pool = new ComponentPool<NpcAnimator>("Assets/Prefab/Npc/NpcAnimator", "NpcAnimatorPool");
        pool.nMaxCount = 64;
        // Each return calls the animator's own OnRecycle before the animator is deactivated and
        // kept idle.
        pool.OnRecycle = animator => animator.OnRecycle();
    }

    public static NpcAnimator Spawn()
    {
        Init();
        return pool.Spawn();
    }

    public static void Despawn(NpcAnimator animator)
    {
        // Without a pool, returns are ignored; the animator is neither kept nor destroyed.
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
        pool.nMinCount = nMinCount;
        pool.nMaxCount = nMaxCount;
    }
}
