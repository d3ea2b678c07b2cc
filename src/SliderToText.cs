using UnityEngine;
using UnityEngine.UI;

public class SliderToText : MonoBehaviour
{
	private void Start()
	{
		Slider slider = GetComponent<Slider>();
		if (slider != null)
		{
			slider.onValueChanged.AddListener(OnValueChanged);
			OnValueChanged(slider.value);
		}
	}

	/// <summary>
	/// This signature fits Slider.onValueChanged, which passes a float.
	/// </summary>
	public void OnValueChanged(float value)
	{
		if (sliderText == null)
		{
			return;
		}
		// A whole value names its entry in valueToText; without one the number itself is shown.
		int index = Mathf.RoundToInt(value);
		if (valueToText != null && index >= 0 && index < valueToText.Length)
		{
			sliderText.text = valueToText[index];
		}
		else
		{
			sliderText.text = value.ToString();
		}
	}

	public Text sliderText;

	public string[] valueToText;
}
