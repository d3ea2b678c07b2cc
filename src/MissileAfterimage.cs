using UnityEngine;

/// <summary>
/// Unity adds both required components automatically and blocks their removal while this one
/// exists.
/// </summary>
[RequireComponent(typeof(SpriteRenderer))]
[RequireComponent(typeof(UnityEngine.Rendering.SortingGroup))]
public class MissileAfterimage : MonoBehaviour
{
	public SkillAsset Asset;

	public int dir;

	private SpriteRenderer render;

	private UnityEngine.Rendering.SortingGroup sortingGroup;

	private float speed;

	private void Awake()
	{
	}

	private void LateUpdate()
	{
	}

	private void OnDestroy()
	{
	}

	private void Release()
	{
	}

	public void Init(Missile missile, float alpha, float lifeTime)
	{
	}
}
