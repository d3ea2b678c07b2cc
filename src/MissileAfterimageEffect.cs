using UnityEngine;

public class MissileAfterimageEffect : MonoBehaviour
{
	/// <summary>
	/// Static, so every effect instance shares this root and the pool below.
	/// </summary>
	public static Transform root;

	public static ComponentPool<MissileAfterimage> Pool;

	public float shadowLifeTime;

	/// <summary>
	/// The slider limits Inspector edits to 0..1, but values set from script are not clamped.
	/// </summary>
	[Range(0f, 1f)]
	public float shadowAlpha;

	public float shadowInterval;

	private float _curTime;

	private Missile missile;

	public static void InitPool()
	{
	}

	private void Awake()
	{
	}

	private void Update()
	{
	}

	public static void Adjust()
	{
	}

	public static void Adjust2MinCount()
	{ }

	public static void SetThreshold(int nMinCount, int nMaxCount)
	{ }
}
