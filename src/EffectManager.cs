using UnityEngine;

public class EffectManager
{
	public static void PlayWorldEffect(int nEffectResID, float fX, float fY)
	{
	}

	/// <summary>
	/// The object parameters carry no compile-time type checking.
	/// </summary>
	private static void OnWorldEffectLoadFinish(object asset, object param)
	{
	}
}
