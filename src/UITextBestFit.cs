using UnityEngine;
using UnityEngine.UI;

public class UITextBestFit : MonoBehaviour
{
	private void Awake()
	{
		// From the largest size down, the first at which the wrapped text fits the height; the smallest
		// size if none does.
		Text text = this.GetComponent<Text>();
		for (int size = this.MaxSize; size >= this.MinSize; size--)
		{
			text.fontSize = size;
			if (text.preferredHeight <= text.rectTransform.rect.height)
			{
				break;
			}
		}
	}

	/// <summary>
	/// Font size bounds for the fit.
	/// </summary>
	public int MaxSize;
	public int MinSize;
}
