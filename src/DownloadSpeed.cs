/*
 * Estimates a rate per second of game time from a running size total; Start must run first.
 */
using UnityEngine;

public class DownloadSpeed
{
	private ulong lastSize;

	private float lastTime;

	public ulong speed;

	public void Start()
	{
		lastSize = 0uL;
		lastTime = Time.time;
	}

	public void Update(ulong size)
	{
		if (size != 0L)
		{
			float time = Time.time;
			float elapsed = time - lastTime;
			// Gaps of 0.2 s or less count as 0.2 s: 400,000 to 1,000,000 after 0.1 s gives
			// 3,000,000.
			if (time - lastTime <= 0.2f)
			{
				elapsed = 0.2f;
			}
			speed = (ulong)((size - lastSize) / elapsed);
			lastSize = size;
			lastTime = time;
		}
	}
}
