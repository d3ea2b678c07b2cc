using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class UIScrollViewTweenAnimation : MonoBehaviour
{
    public AnimationCurve moveCurv;
    public float moveDistance;
    public AnimationCurve fadeInCurv;
    public float animTotalTime;
    public float animInterval;
    public float animDelay;
    private float currentTimeOffset;
    private Dictionary<int, bool> animatingItem;
    private Sequence aniSeq;

    /// <summary>
    /// The setter only swaps the field; a sequence already playing keeps running.
    /// </summary>
    public Sequence AniSeq
    {
        get { return aniSeq; }
        set { aniSeq = value; }
    }

    public TweenDir dirType;

    private int[,] dir;

    public void OnSetElement(GameObject elem)
    {
        if (animatingItem == null)
        {
            animatingItem = new Dictionary<int, bool>();
            // Where each item comes in from, by TweenDir: its offset from its place, in moveDistances.
            dir = new int[,] { { 0, -1 }, { 0, 1 }, { -1, 0 }, { 1, 0 } };
        }
        // An item the view sets again while it is still coming in keeps its reveal.
        if (animatingItem.ContainsKey(elem.GetInstanceID()) && animatingItem[elem.GetInstanceID()])
        {
            return;
        }
        StartCoroutine(PlayerAnim(elem));
    }

    private IEnumerator PlayerAnim(GameObject elem)
    {
        int id = elem.GetInstanceID();
        animatingItem[id] = true;
        // Items set together come in one after another, animInterval apart.
        float delay = animDelay + currentTimeOffset;
        currentTimeOffset += animInterval;
        Transform trans = elem.transform;
        Vector3 place = trans.localPosition;
        CanvasGroup group = elem.GetComponent<CanvasGroup>();
        if (group == null)
        {
            group = elem.AddComponent<CanvasGroup>();
        }
        trans.localPosition = place + new Vector3(dir[(int)dirType, 0], dir[(int)dirType, 1], 0f) * moveDistance;
        group.alpha = 0f;
        yield return new WaitForSeconds(delay);
        trans.DOLocalMove(place, animTotalTime).SetEase(moveCurv).SetLink(elem);
        DOTween.To(() => group.alpha, x => group.alpha = x, 1f, animTotalTime).SetEase(fadeInCurv).SetLink(elem);
        yield return new WaitForSeconds(animTotalTime);
        animatingItem[id] = false;
        if (!animatingItem.ContainsValue(true))
        {
            EndReveal();
        }
    }

    void EndReveal()
    {
        // The reveal is over: items set from now on (by scrolling) no longer wait for the ones before.
        currentTimeOffset = 0f;
    }

    /// <summary>
    /// Unity saves dirType as its integer value, so reordering these members changes existing
    /// settings.
    /// </summary>
    public enum TweenDir
    {
        DownUp,
        UpDown,
        LeftRight,
        RightLeft
    }
}
