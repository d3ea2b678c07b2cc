using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Draws a mask with a hole over target; the raycast filter decides which clicks pass through.
/// </summary>
public class HollowOutMask : MaskableGraphic, ICanvasRaycastFilter
{
	[SerializeField]
	public RectTransform target;

	/// <summary>
	/// Nullable, so no bounds can be told apart from real bounds.
	/// </summary>
	private Bounds ? targetBound;

	private Transform thisTrans;

	private void RefreshView()
	{
	}

	protected override void OnPopulateMesh(VertexHelper vh)
	{
	}

	bool ICanvasRaycastFilter.IsRaycastLocationValid(Vector2 screenPos, Camera eventCamera)
	{
		return default(bool);
	}

	protected override void Awake()
	{
	}

	private void Update()
	{
	}
}
