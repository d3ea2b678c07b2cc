using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class TinyScrollView_Item : MonoBehaviour
{
	/// <summary>
	/// Because of ExecuteInEditMode, these enable and disable hooks also fire in the editor.
	/// </summary>
	private void OnEnable()
	{
	}

	private void OnDisable()
	{
	}

	public TinyScrollView root;
}
