using UnityEngine.UI;
using UnityEngine;

public class UIRotateByValue : MonoBehaviour {
	public UIProgressTweenAnimation source;
	private Image image;

	void Start() {
	}
	void Update() {
		// The image field is private and unserialized, so it must be set before the first Update.
		SetRotationByFillAmount(image.fillAmount);
	}
	private void SetRotationByFillAmount(float fillAmount) {
	}
}
