/*
 * Leaves fading afterimages behind a missile, spawning them at a fixed interval from one shared
 * pool under a root kept across scene loads; Awake or SetThreshold creates both on the first call.
 */
using UnityEngine;

public class MissileAfterimageEffect : MonoBehaviour
{
	public static Transform root;

	public static ComponentPool<MissileAfterimage> Pool;

	public float shadowLifeTime;

	[Range(0f, 1f)]
	public float shadowAlpha;

	public float shadowInterval;

	private float _curTime;

	private Missile missile;

	public static void InitPool()
	{
		// Runs once; later calls keep the existing pool and root.
		if (Pool == null)
		{
			Pool = new ComponentPool<MissileAfterimage>("Assets/Prefab/Skill/MissileAfterimage", "MissileAfterimagePool");
			Pool.nMaxCount = 64;
			root = new GameObject("MissileAfterimageRoot").transform;
			Object.DontDestroyOnLoad(root);
		}
	}

	private void Awake()
	{
		InitPool();
		missile = GetComponent<Missile>();
	}

	// One afterimage every shadowInterval seconds while the missile flies.
	private void Update()
	{
		_curTime += Time.deltaTime;
		if (_curTime < shadowInterval)
		{
			return;
		}
		// Reset to zero, not decremented, so a long frame yields one afterimage and drops the
		// surplus time.
		_curTime = 0f;
		MissileAfterimage afterimage = Pool.Spawn();
		afterimage.transform.SetParent(root, false);
		afterimage.Init(missile, shadowAlpha, shadowLifeTime);
	}

	public static void Adjust()
	{
		Pool?.Adjust();
	}

	public static void Adjust2MinCount()
	{ Pool?.Adjust2MinCount(); }

	public static void SetThreshold(int nMinCount, int nMaxCount)
	{
		InitPool();
		Pool.nMinCount = nMinCount;
		Pool.nMaxCount = nMaxCount;
	}
}
