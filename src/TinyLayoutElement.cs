using UnityEngine;
using UnityEngine.UI;


[ExecuteInEditMode]
public class TinyLayoutElement : MonoBehaviour
{
	private void Awake()
	{
	}

	private void OnDestroy()
	{
	}

	private void OnEnable()
	{
	}

	private void OnDisable()
	{
	}

	protected void LayoutDirty()
	{
	}

	/// <summary>
	/// The base reports zero size, so a plain element adds no width or height to a LinearLayout.
	/// </summary>
	public virtual Vector2 UpdateLayout()
	{
		return default(Vector2);
	}

	private Graphic _graphic;

	public bool ignoreParentLayout;

	protected bool isDirty;

	public float minWidth;

	/// <summary>
	/// float.MaxValue leaves the upper clamp effectively unbounded until set.
	/// </summary>
	public float maxWidth = float.MaxValue;

	public float minHeight;

	public float maxHeight = float.MaxValue;
}
