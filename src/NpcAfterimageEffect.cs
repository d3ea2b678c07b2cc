/*
 * A MonoBehaviour on an NPC that, while enabled, spawns pooled NpcAfterimage copies of the NPC's
 * visible feature parts under one shared root. Play sets the timing and enables it; Stop, or
 * reaching the lifetime when not looping, disables it.
 */
using UnityEngine;

/// <summary>
/// Leaves fading copies of an NPC's feature parts behind it as it moves, one set every shadowInterval
/// seconds, until stopped (or, unless looping, for one lifetime).
/// </summary>
public class NpcAfterimageEffect : MonoBehaviour
{
	public static Transform root;

	public static ComponentPool<NpcAfterimage> Pool;

	public float shadowLifeTime;

	public float shadowAlpha;

	public float shadowInterval;

	public bool bLoop;

	private float _curTime;

	private float _playTime;

	private Npc npc;

	public static void InitPool()
	{
		// The pool and root are built once, on the first Play. The pool holds at most 64 copies of
		// the NpcAfterimage prefab. DontDestroyOnLoad keeps the root across scene loads.
		if (Pool == null)
		{
			Pool = new ComponentPool<NpcAfterimage>("Assets/Prefab/Npc/NpcAfterimage", "NpcAfterimagePool");
			Pool.nMaxCount = 64;
			root = new GameObject("NpcAfterimageRoot").transform;
			Object.DontDestroyOnLoad(root);
		}
	}

	public void Play(float fLifeTime, float fAlpha, float fInterval, bool bLoopPlay)
	{
		InitPool();
		npc = GetComponent<Npc>();
		shadowLifeTime = fLifeTime;
		shadowAlpha = fAlpha;
		shadowInterval = fInterval;
		bLoop = bLoopPlay;
		_curTime = 0f;
		_playTime = 0f;
		// Enabling is what lets Unity call Update; Stop turns it back off.
		enabled = true;
	}

	public void Stop()
	{
		enabled = false;
	}

	private void Update()
	{
		_playTime += Time.deltaTime;
		// When not looping with a lifetime of 0.3, the effect disables itself on the first frame
		// after 0.3 s of play.
		if (!bLoop && _playTime > shadowLifeTime)
		{
			Stop();
			return;
		}
		_curTime += Time.deltaTime;
		if (_curTime < shadowInterval)
		{
			return;
		}
		// The timer is reset to zero instead of having the interval subtracted. With an interval
		// of 0.1 and frames of about 0.033 s, copies therefore come every fourth frame.
		_curTime = 0f;
		foreach (NpcAnimator animator in npc._FeaturePartList)
		{
			// Parts that are missing, inactive or have no sprite are skipped.
			if (animator != null && animator.gameObject.activeInHierarchy && animator.GetRenderer().sprite != null)
			{
				NpcAfterimage afterimage = Pool.Spawn();
				afterimage.transform.SetParent(root, false);
				afterimage.Init(animator, shadowAlpha, shadowLifeTime);
			}
		}
	}
}
