using System;
using DG.Tweening;
using UnityEngine;

public class UIShakeEffect : MonoBehaviour
{
	private void OnEnable()
	{
		if (autoPlay)
		{
			Invoke("Shake", autoPlayDelay);
		}
	}

	public void Shake()
	{
		// A shake still running ends at rest before the next one starts.
		if (tweener != null)
		{
			tweener.Kill(true);
		}
		// Played on its own, it shakes until the object is disabled, and comes to rest then.
		tweener = target.transform.DOShakePosition(durationTime, strength, vibrato, randomness).SetLoops(autoPlay ? -1 : 1)
			.SetLink(gameObject, LinkBehaviour.CompleteAndKillOnDisable);
	}

	/// <summary>
	/// Range only clamps Inspector editing; values assigned from code are not limited.
	/// </summary>
	[Range(0.1f, 100f)]
	public float strength;
	[Range(1f, 100f)]
	public int vibrato;
	[Range(0.1f, 90f)]
	public float randomness;
	public GameObject target;
	public float durationTime;
	public bool autoPlay;
	public float autoPlayDelay;
	/// <summary>
	/// Holds the tween so a later Shake can refer to the one already running.
	/// </summary>
	private DG.Tweening.Tweener tweener;
}
