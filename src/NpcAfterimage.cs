using UnityEngine;

/// <summary>
/// Unity adds the SpriteRenderer and SortingGroup automatically and prevents removing them while
/// this component remains.
/// </summary>
[RequireComponent(typeof(SpriteRenderer))]
[RequireComponent(typeof(UnityEngine.Rendering.SortingGroup))]
public class NpcAfterimage : MonoBehaviour
{
	public NpcAsset Asset;

	public GameDefine.NpcAction action;

	public int dir;

	private SpriteRenderer render;

	private UnityEngine.Rendering.SortingGroup sortingGroup;

	private float speed;

	private void Awake()
	{
	}

	private void OnDestroy()
	{
	}

	private void LateUpdate()
	{
	}

	private void Release()
	{
	}

	public void Init(NpcAnimator animator, float alpha, float lifeTime)
	{
	}
}
