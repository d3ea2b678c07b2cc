using UnityEngine;
using UnityEngine.Rendering;

public class RelativeSortingGroup : MonoBehaviour
{
	/// <summary>
	/// Unity keeps sorting orders as 16-bit signed values, from -32768 to 32767.
	/// </summary>
	public void SetSortingOrder(int order)
	{
	}
}
