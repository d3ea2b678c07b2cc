/*
 * Small UI helpers written as extension methods. ShowOrHide turns a GameObject, or a component's
 * GameObject, on or off. DoFlip2Sprite is a coroutine that shrinks an Image's width to zero, swaps
 * its sprite, widens it back and then reports that it has finished.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Cola.UI
{
    public static class UIExtensions
    {
        public static void ShowOrHide(this GameObject gameObject, bool show)
        {
            gameObject.SetActive(show);
        }

        public static void ShowOrHide(this Component component, bool show)
        {
            component.gameObject.SetActive(show);
        }

        /// <summary>
        /// Turns the Image on the transform edge-on over half the duration, puts the sprite on it and
        /// turns it back; then calls onComplete.
        /// </summary>
        public static IEnumerator DoFlip2Sprite(this Transform transform, Sprite sprite, float duration, Action onComplete)
        {
            // Only x is animated, starting from the scale captured here. With duration 0.5, half
            // is 0.25, so at t = 0.125 the width is half of scale.x.
            Vector3 scale = transform.localScale;
            float half = duration / 2;
            for (float t = 0; t < half; t += Time.deltaTime)
            {
                transform.localScale = new Vector3(scale.x * (1 - t / half), scale.y, scale.z);
                yield return null;
            }
            // This needs an Image on this same transform. With duration 0, both loops are skipped
            // and the sprite changes at once.
            transform.GetComponent<Image>().sprite = sprite;
            for (float t = 0; t < half; t += Time.deltaTime)
            {
                transform.localScale = new Vector3(scale.x * t / half, scale.y, scale.z);
                yield return null;
            }
            // The loops stop before t reaches half, so the exact starting scale is set here before
            // onComplete runs.
            transform.localScale = scale;
            onComplete?.Invoke();
        }
    }
}
