using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
[RequireComponent(typeof(ScrollRect))]
public class TinyScrollView : MonoBehaviour
{
	private void Awake()
	{
	}

	public void SetDirty()
	{
	}

	private void LateUpdate()
	{
	}

	private RectTransform contentRoot;

	private ScrollRect scrollRect;

	/// <summary>
	/// The view starts out dirty.
	/// </summary>
	private bool isDirty = true;

	private int waitFrame = -1;
}
