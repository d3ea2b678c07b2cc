using UnityEngine.UI;
using UnityEngine;

public class UIRotateByValue : MonoBehaviour {
	public UIProgressTweenAnimation source;
	private Image image;

	void Start() {
		image = source.image;
	}
	void Update() {
		// The image field is private and unserialized, so it must be set before the first Update.
		SetRotationByFillAmount(image.fillAmount);
	}
	private void SetRotationByFillAmount(float fillAmount) {
		// A full fill turns once round, clockwise as the fill grows.
		transform.localEulerAngles = new Vector3(0f, 0f, -360f * fillAmount);
	}
}
