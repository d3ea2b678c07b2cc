/*
 * A coroutine that moves a CanvasGroup's alpha linearly from startAlpha to endAlpha over duration
 * seconds of frame time.
 */
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using Il2CppDummyDll;
using UnityEngine;

[Token(Token = "0x2000202")]
public class UIFadeEffect : MonoBehaviour
{
	[Token(Token = "0x6000CE0")]
	[Address(RVA = "0x6FB3A0", Offset = "0x6FA1A0", VA = "0x1806FB3A0")]
	public static IEnumerator FadeCanvas(CanvasGroup canvas, float startAlpha, float endAlpha, float duration)
	{
		for (float time = 0f; time < duration; time += Time.deltaTime)
		{
			canvas.alpha = startAlpha + (endAlpha - startAlpha) * (time / duration);
			yield return null;
		}
		// The last frame inside the loop stays below duration, so this final line lands exactly on
		// endAlpha. A duration of zero or less skips the loop entirely.
		canvas.alpha = endAlpha;
	}
}
