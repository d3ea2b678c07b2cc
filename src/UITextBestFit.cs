using UnityEngine;
using UnityEngine.UI;

public class UITextBestFit : MonoBehaviour
{
	private void Awake()
	{
	}

	/// <summary>
	/// Font size bounds for the fit.
	/// </summary>
	public int MaxSize;
	public int MinSize;
}
