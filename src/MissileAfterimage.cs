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
		render = GetComponent<SpriteRenderer>();
		sortingGroup = GetComponent<UnityEngine.Rendering.SortingGroup>();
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

	private void OnDestroy()
	{
		Asset = null;
	}

	private void Release()
	{
		Asset = null;
		render.sprite = null;
		MissileAfterimageEffect.Pool.Despawn(this);
	}

	// A still copy of the missile's frame where it flies now, fading from alpha over lifeTime seconds.
	public void Init(Missile missile, float alpha, float lifeTime)
	{
		SkillAnimator animator = missile.GetComponent<SkillAnimator>();
		SpriteRenderer source = animator != null ? animator.GetRender() : null;
		Asset = animator != null ? animator.Asset : null;
		dir = animator != null ? animator.Dir : 0;
		transform.position = missile.transform.position;
		render.sprite = source != null ? source.sprite : null;
		render.flipX = source != null && source.flipX;
		render.color = new Color(1f, 1f, 1f, alpha);
		speed = lifeTime > 0f ? alpha / lifeTime : float.MaxValue;
	}
}
