/*
 * Spawns a common skill effect at a logic position: the prefab is loaded by ID, then instanced,
 * placed and started in the load callback.
 */
using UnityEngine;

public class EffectManager
{
	// A world effect at a logic position (64 units a cell, as the NPCs).
	public static void PlayWorldEffect(int nEffectResID, float fX, float fY)
	{
		string path = FileSystem.GetAssetPath("SFX/Skill/Common/ef_{0}.prefab".F(nEffectResID));
		// Param carries the path, X and Y as indexes 0 to 2, which the callback reads back.
		Resource.ResourceManager.Instance.LoadResourceMultiParam<object, object>(path, null, new object[] { path, fX, fY }, (asset, owner, param) => OnWorldEffectLoadFinish(asset, param), uint.MaxValue, false);
	}

	private static void OnWorldEffectLoadFinish(object asset, object param)
	{
		object[] info = (object[])param;
		if (!(asset is GameObject))
		{
			return;
		}
		GameObject obj = Resource.ResourceManager.Instance.NewObject((string)info[0]) as GameObject;
		// Logic Y maps to world z, so (128, 320) becomes (2, 0, 5).
		obj.transform.position = new Vector3((float)info[1] / 64f, 0f, (float)info[2] / 64f);
		SkillAnimator animator = obj.GetComponent<SkillAnimator>();
		if (animator != null)
		{
			animator.Init();
		}
		EffectPlay play = obj.GetComponent<EffectPlay>();
		if (play != null)
		{
			play.InitInfo();
		}
	}
}
