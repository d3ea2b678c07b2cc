// Stand-in for the Unity engine (headless): UnityEngine.UI.Image, a sprite and how much of it is filled.
namespace UnityEngine.UI
{
	public class Image : MaskableGraphic
	{
		float m_fillAmount = 1f;

		public Sprite sprite { get; set; }

		public void SetNativeSize()
		{
			if (sprite != null)
				rectTransform.sizeDelta = new Vector2(sprite.rect.width, sprite.rect.height);
		}

		public float fillAmount
		{
			get { return m_fillAmount; }
			set { m_fillAmount = Mathf.Clamp01(value); }
		}
	}
}
