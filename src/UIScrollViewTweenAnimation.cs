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

    }

    private IEnumerator PlayerAnim(GameObject elem)
    {
        return null;
    }

    void xs()
    {
        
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
