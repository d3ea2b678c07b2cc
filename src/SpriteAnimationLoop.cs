/*
 * Loops a SpriteRenderer through a sprite list, one frame per interval.
 */
using System.Collections.Generic;
using UnityEngine;

public class SpriteAnimationLoop : MonoBehaviour
{
	public List<Sprite> _Sprites;

	public float _Interval;

	private SpriteRenderer _Render;

	private float _IntervalDelta;

	private int _NextFrameIndex;

	private void Awake()
	{
		_Render = GetComponent<SpriteRenderer>();
	}

	private void FixedUpdate()
	{
		_IntervalDelta += Time.deltaTime;
		if (_IntervalDelta > _Interval)
		{
			// Subtracting keeps the leftover time, so with interval 0.1 and 0.13 accumulated, 0.03
			// carries over.
			_IntervalDelta -= _Interval;
			_Render.sprite = _Sprites[_NextFrameIndex];
			_NextFrameIndex = (_NextFrameIndex + 1) % _Sprites.Count;
		}
	}
}
