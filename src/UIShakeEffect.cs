using System;
using UnityEngine;

public class UIShakeEffect : MonoBehaviour
{
	private void OnEnable()
	{
	}

	public void Shake()
	{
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
