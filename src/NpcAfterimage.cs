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
		render = GetComponent<SpriteRenderer>();
		sortingGroup = GetComponent<UnityEngine.Rendering.SortingGroup>();
	}

	private void OnDestroy()
	{
		Asset = null;
	}

	// Fades at a steady speed and goes back to its pool once clear.
	private void LateUpdate()
	{
		Color color = render.color;
		color.a -= speed * Time.deltaTime;
		if (color.a <= 0f)
		{
			Release();
			return;
		}
		render.color = color;
	}

	private void Release()
	{
		Asset = null;
		render.sprite = null;
		NpcAfterimageEffect.Pool.Despawn(this);
	}

	// A still copy of the animator's frame where it stands now, fading from alpha to nothing over
	// lifeTime seconds.
	public void Init(NpcAnimator animator, float alpha, float lifeTime)
	{
		SpriteRenderer source = animator.GetRenderer();
		Asset = animator.Asset;
		action = animator.Action;
		dir = animator.Dir;
		transform.position = animator.transform.position;
		transform.rotation = animator.transform.rotation;
		render.sprite = source.sprite;
		render.flipX = source.flipX;
		render.sortingOrder = source.sortingOrder;
		render.color = new Color(source.color.r, source.color.g, source.color.b, alpha);
		speed = lifeTime > 0f ? alpha / lifeTime : float.MaxValue;
	}
}
