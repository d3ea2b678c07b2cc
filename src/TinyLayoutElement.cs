using UnityEngine;
using UnityEngine.UI;


[ExecuteInEditMode]
public class TinyLayoutElement : MonoBehaviour
{
	private void Awake()
	{
		// A change of the graphic's text or size changes what this element measures.
		this._graphic = this.GetComponent<Graphic>();
		if (this._graphic)
		{
			this._graphic.RegisterDirtyLayoutCallback(this.LayoutDirty);
		}
	}

	private void OnDestroy()
	{
		if (this._graphic)
		{
			this._graphic.UnregisterDirtyLayoutCallback(this.LayoutDirty);
		}
	}

	private void OnEnable()
	{
		this.LayoutDirty();
	}

	private void OnDisable()
	{
		this.LayoutDirty();
	}

	/// <summary>
	/// Marks this element and the layouts it takes part in, up the hierarchy, to be laid out again by
	/// their Update, each once however many changes came in the frame.
	/// </summary>
	protected void LayoutDirty()
	{
		this.isDirty = true;
		Transform parent = this.transform.parent;
		TinyLayoutElement parentLayout = parent ? parent.GetComponent<TinyLayoutElement>() : null;
		if (parentLayout && !this.ignoreParentLayout)
		{
			parentLayout.LayoutDirty();
		}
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
