using UnityEngine;
using UnityEngine.Rendering;

public class RelativeSortingGroup : MonoBehaviour
{
	/// <summary>
	/// Unity keeps sorting orders as 16-bit signed values, from -32768 to 32767.
	/// </summary>
	public void SetSortingOrder(int order)
	{
		// Relative to the canvas above, kept in the 16-bit range.
		SortingGroup group = GetComponent<SortingGroup>();
		if (group == null)
			group = gameObject.AddComponent<SortingGroup>();
		Canvas canvas = GetComponentInParent<Canvas>();
		int baseOrder = canvas != null ? canvas.sortingOrder : 0;
		group.sortingOrder = Mathf.Clamp(baseOrder + order, short.MinValue, short.MaxValue);
	}
}
