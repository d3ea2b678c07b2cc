/*
 * Plays a list of sprites as a looping flipbook on a SpriteRenderer at a fixed 12 frames per
 * second. Play arms the timer from a chosen frame, Update advances it by elapsed time, and Stop
 * freezes it on the current sprite; SetOwner redirects output away from the child renderer found
 * in Awake.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 简易资源引用
/// 常用功能：
///    特效资源在UnityObjecLifeManager动态管理生命周期以实现释放
///    幻影资源直接写死指定资源的Resources\Resource.bytes，使用时知道是精灵动画只要在prefab添加脚本SpriteAnimation
///    Oc中Character.lua调用isUseSeq进行判断是否进行精灵动画
///    SpriteAnimation只处理播放，播放前需要设置精灵图片，接口为SetData，播放的时机需要结合实际情況在Player.lua的Show和Hide中设置
///        注意XX.lua的Show和Hide没有被SetActive(false)的情况，这时应该使用XX.IsShow
/// </summary>
public class SpriteAnimation : MonoBehaviour
{
    public List<Sprite> _Sprites=null;
    private SpriteRenderer _Render;

    private bool _IsPlaying;
    private float _IntervalDelta;
    private float _Interval;
    private int _NextFrameIndex;

    private void Awake()
    {
        _Render = GetComponentInChildren<SpriteRenderer>();
        _IsPlaying = false;
    }

    public void Play(int startFrame = 0)
    {
        if (_Sprites != null && _Sprites.Count > 0)
        {
            _IsPlaying = true;
            _IntervalDelta = 0;
            _Interval = 1.0f / 12;
            // startFrame is not range-checked; it must be below _Sprites.Count, or the first
            // advance indexes past the list.
            _NextFrameIndex = startFrame;
        }
        else
        {
            _IsPlaying = false;
        }
    }

    public void Stop()
    {
        _IsPlaying = false;
    }

    public void SetOwner(SpriteRenderer render)
    {
        _Render = render;
    }

    private void Update()
    {
        if (_IsPlaying)
        {
            _IntervalDelta += Time.deltaTime;
            // At most one frame advances per Update, and the leftover time is kept, so a long
            // hitch is spread over the following updates instead of skipping frames.
            if (_IntervalDelta > _Interval)
            {
                _IntervalDelta -= _Interval;

                _Render.sprite = _Sprites[_NextFrameIndex];

                ++_NextFrameIndex;
                // Wraps to 0 after the last sprite, so playback loops until Stop is called.
                _NextFrameIndex %= _Sprites.Count;
            }
        }
    }
}
