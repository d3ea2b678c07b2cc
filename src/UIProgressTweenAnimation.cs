/*
 * Each time the object is enabled, fills image from 0 to endValue over duration after delay, eased
 * by fillCurv; IsDone turns true when the tween completes.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class UIProgressTweenAnimation : MonoBehaviour
{
    public AnimationCurve fillCurv;
    public float duration;
    public float endValue;
    public float delay;
    private bool bIsDone;
    public Image image;

    private void PlayerAnim()
    {
        bIsDone = false;
        // Killing earlier tweens on the image keeps a restarted fill from fighting the old one.
        image.DOKill();
        image.fillAmount = 0f;
        DOTween.To(() => image.fillAmount, x => image.fillAmount = x, endValue, duration).SetDelay(delay).SetEase(fillCurv)
            .SetTarget(image).OnComplete(() => bIsDone = true);
    }

    public bool IsDone()
    {

        return bIsDone;
    }

    private void OnEnable()
    {
        PlayerAnim();
    }
}
