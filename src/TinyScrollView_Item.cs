/*
 * Asks its TinyScrollView to lay out the list again whenever this item is shown or hidden.
 */
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class TinyScrollView_Item : MonoBehaviour
{
	private void OnEnable()
	{
		if (this.root != null)
		{
			this.root.SetDirty();
		}
	}

	private void OnDisable()
	{
		if (this.root != null)
		{
			this.root.SetDirty();
		}
	}

	public TinyScrollView root;
}
