/*
 * Plays a per-direction strip of sprites from a SkillAsset on the SpriteRenderer. Init looks up
 * the asset from the object's name when none is set, takes placement, sorting order and direction
 * from an Npc when one is given, and then starts playback through CrossFade. CrossFade fetches the
 * direction's frames and resets to frame 0. The frames of the direction in use are released back
 * to the asset when they are swapped out or the asset is cleared. OnRecycle resets the state so a
 * pooled instance can be reused.
 */
using System;
using XLua;
using UnityEngine;

[DisallowMultipleComponent]
[RequireComponent(typeof(SpriteRenderer))]
public class SkillAnimator : MonoBehaviour
{
    private Sprite[] CurFrames;

    public bool Loop = false;

    public SpriteRenderer Render;

    /// <summary>
    /// Used until an asset with a positive Interval is set. SetSpeed divides the asset's interval,
    /// so speed 2 at an interval of 0.1 gives 0.05 seconds per frame.
    /// </summary>
    private float Interval = 1.0f / 30.0f; // 30fps
    /// <summary>
    /// -1 means no direction has been chosen; Init then takes the Npc's current direction, or 0.
    /// </summary>
    public int Dir = -1;
    private float _IntervalDelta;
    public int frame = 0;

    private bool Playing;

    private Action FinishEvent;

    public int ResID;
    public SkillAsset Asset;
    public int DirCount
    {
        get 
        {
            return Asset != null ? Asset.DirCount : 0;
        }
    }

    public SpriteRenderer GetRender()
    {
        return Render;
    }

    private void Awake()
    {
        Render = GetComponent<SpriteRenderer>();
    }

    private void OnDisable()
    {
        // Leftover time is dropped, so after re-enabling, the next frame waits a full Interval.
        _IntervalDelta = 0;
    }

    /// <summary>
    /// m_Npc is cleared too, so a reused instance does not take an old Npc's direction or layer on
    /// its next Init.
    /// </summary>
    public void OnRecycle()
    {
        ClearAsset();
        clearSprite();
        FinishEvent = null;
        Loop = false;
        Dir = -1;
        m_Npc = null;
    }

    // Plays the strip of its asset (an effect's asset carries the effect prefab's name) from frame 0.
    public void Init()
    {
        if (Render == null)
        {
            Render = GetComponent<SpriteRenderer>();
        }
        if (Asset == null)
        {
            // The name has Unity's (Clone) suffix removed, so every instance of a prefab shares
            // that prefab's asset path.
            SetAsset(SkillAsset.GetAsset("Assets/SFX/Skill/Asset/" + name.Replace("(Clone)", "")));
        }
        if (m_Npc != null)
        {
            if (m_InitTransParent)
            {
                transform.localPosition = Vector3.zero;
            }
            if (m_InitLayer)
            {
                SetSortingOrder(nLayerIdx);
            }
            if (Dir < 0)
            {
                Dir = (int)m_Npc._CurRepresentDir;
            }
        }
        CrossFade(Dir < 0 ? 0 : Dir);
    }

    public void ClearAsset()
    {
        clearFrames();
        Playing = false;
        Asset = null;
    }

    public void SetAsset(SkillAsset asset)
    {
        // Only a different asset clears the old frames, so setting the same asset again keeps the
        // strip playing and only refreshes Interval.
        if (Asset != asset)
        {
            ClearAsset();
        }
        Asset = asset;
        if (asset != null && asset.Interval > 0)
        {
            Interval = asset.Interval;
        }
    }

    private void OnDestroy()
    {
        ClearAsset();
    }

    public float GetInterval()
    {
        return Interval;
    }

    public void SetSortingLayer(string szLayer)
    {
        if (Render != null)
        {
            Render.sortingLayerName = szLayer;
        }
    }

    public void SetSortingOrder(int nOrder)
    {
        if (Render != null)
        {
            Render.sortingOrder = nOrder;
        }
    }

    public void SetSpeed(float fSpeed)
    {
        if (Asset != null && Asset.Interval > 0 && fSpeed > 0)
        {
            Interval = Asset.Interval / fSpeed;
        }
    }

    public void SetFinishEvent(Action action)
    {
        FinishEvent = action;
    }

    public void SetDir(int nDir)
    {
        CrossFade(nDir);
    }

    public void SetLoop(bool bLoop)
    {
        Loop = bLoop;
    }

    public void CrossFade(int dir)
    {
        UpdateFrames(dir);
        Dir = dir;
        frame = 0;
        _IntervalDelta = 0;
        // A direction with no frames leaves Playing false, so Update does nothing until another
        // CrossFade.
        Playing = CurFrames != null && CurFrames.Length > 0;
        UpdateSprite(frame);
    }

    public bool GetFlipX()
    {
        return Asset != null && Asset.GetFlipX(Dir);
    }

    private void UpdateFrames(int dir)
    {
        // clearFrames runs while Dir still holds the old direction, which is the one released.
        // CrossFade sets Dir only after this call.
        clearFrames();
        if (Asset == null)
        {
            return;
        }
        CurFrames = Asset.GetSprites(dir);
        if (Render != null)
        {
            Render.flipX = Asset.GetFlipX(dir);
        }
    }


    private void clearFrames()
    {
        if (CurFrames != null && Asset != null)
        {
            Asset.Release(Dir);
        }
        CurFrames = null;
        frame = 0;
    }

    private void UpdateSprite(int i)
    {
        if (Render != null && CurFrames != null && i < CurFrames.Length)
        {
            Render.sprite = CurFrames[i];
        }
    }

    private void clearSprite()
    {
        if (Render != null)
        {
            Render.sprite = null;
        }
    }

    // One frame per Interval, the leftover time kept; a strip that doesn't loop ends on its last
    // frame: its owner's finish event is told, else it is released.
    private void Update()
    {
        if (!Playing || CurFrames == null)
        {
            return;
        }
        _IntervalDelta += Time.deltaTime;
        // The loop catches up after a long frame. For example, a deltaTime of 0.08 at 30 fps
        // (0.0333) advances two frames and carries about 0.0133 over.
        while (Interval > 0 && _IntervalDelta >= Interval)
        {
            _IntervalDelta -= Interval;
            if (frame + 1 < CurFrames.Length)
            {
                frame++;
            }
            else if (Loop)
            {
                frame = 0;
            }
            else
            {
                Playing = false;
                clearSprite();
                if (FinishEvent != null)
                {
                    FinishEvent();
                }
                else
                {
                    GameObjectDestroy(null);
                }
                return;
            }
        }
        UpdateSprite(frame);
    }

    public int nLayerIdx;
    public GameObject _RelyObj;
    public bool m_InitTransParent = true;
    public bool m_InitLayer = true;
    public Npc m_Npc;
    public void Init(Npc npc)
    {
        m_Npc = npc;
        Init();
    }
    // Back to the resource pool it came from (an instance of no path is destroyed).
    public void GameObjectDestroy(GameObject owner)
    {
        // !this is Unity's check for a destroyed component; a destroyed instance releases nothing.
        if (!this)
        {
            return;
        }
        Playing = false;
        Resource.ResourceManager.Instance.ReleaseObject(gameObject);
    }
    public bool IsPlaying()
    {
        return Playing;
    }
    /// <summary>
    /// Releases only the frames and the asset; the GameObject itself stays.
    /// </summary>
    public void Destroy()
    {
        ClearAsset();
    }
}
