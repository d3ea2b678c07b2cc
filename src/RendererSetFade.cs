using UnityEngine;

/// <summary>
/// Fades a layer's renderers: Fade01 is the layer's opacity, which FadeOut takes to 0 over FadeTime.
/// </summary>
public class RendererSetFade : MonoBehaviour
{
	public float FadeTime = 0.3f;

	public float Fade01;

	public bool IsFading
	{
		get { return m_Fading && Fade01 > 0f; }
	}

	private bool m_Fading;

	public void FadeOut()
	{
		m_Fading = true;
	}

	/// <summary>
	/// Back to fully shown, not fading.
	/// </summary>
	public void ResetColor()
	{
		m_Fading = false;
		Fade01 = 1f;
	}

	private void Update()
	{
		if (m_Fading)
		{
			Fade01 = Mathf.Max(0f, Fade01 - Time.deltaTime / FadeTime);
			m_Fading = Fade01 > 0f;
		}
	}
}
