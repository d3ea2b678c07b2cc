/*
 * Shows one fixed sprite from FrameList for a direction index on the attached SpriteRenderer, with
 * no timing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class NpcArrowAnimator : MonoBehaviour
{
    public List<Sprite> FrameList;
    private SpriteRenderer _Render;
    private Int32 _Dir = -1;

    void Awake()
    {
        _Render = GetComponent<SpriteRenderer>();
    }

    public void SetDir(int nDir)
    {
        _Dir = nDir;
        CrossFade(_Dir);
    }

    // One frame per direction.
    public void CrossFade(int dir)
    {
        // An index outside FrameList, or no renderer, leaves the current sprite.
        if (_Render != null && FrameList != null && dir >= 0 && dir < FrameList.Count)
        {
            _Render.sprite = FrameList[dir];
        }
    }
}
