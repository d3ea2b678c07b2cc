using System;
using System.Collections.Generic;
using UnityEngine;


[DisallowMultipleComponent]
[RequireComponent(typeof(SpriteRenderer))]
public class NpcAnimator : MonoBehaviour
{
    //===Components===
    private SpriteRenderer Render;

    //===Properties===
    //Speed  (for playspeed)
    //_Interval(keyframe Duration)
    private float Speed;//Animation Fps
    private float Interval;
    public GameDefine.NpcAction Action;
    public Int32 Dir;
	private float _IntervalDelta = 0;
	private Sprite[] sprites;        //frames of the current action
    private Int32 frame = 0;            //stat data
    private bool Playing;            //stat data
    private bool Loop;               //Setting Data
    public bool Visible = true;
    public NpcAsset Asset;
    public bool IsFrameChanged;
    public int CurFrame;
    
    void Awake()
    {
        Render = GetComponent<SpriteRenderer>();
    }
    
    public void OnRecycle()
    {
        Action = GameDefine.NpcAction.Count;
        Dir = -1;
        _IntervalDelta = 0;
        frame = 0;
        Playing = false;
        Loop = false;
        Visible = true;
        Asset = null;
        IsFrameChanged = false;
    }
    
    public void Refresh()
    {
        UpdateFrames(Action,Dir);
    }

    private void OnDestroy()
    {
        Release();
    }

    private void OnDisable()
    {
        Release();
    }

    public void SetSpeed(float speed)
    {
        Speed = speed;
    }
    public void CrossFadeShadow(GameDefine.NpcAction eAction, int nDir, bool bForce)
    {
        int REPDir = NpcDef.LogicDirToRepDir[nDir];

        // An unforced request for the same action and direction is ignored only while a one-shot
        // play is running; a looping shadow has Playing false, so it is always restarted.
        if (!bForce && Action == eAction && REPDir == Dir && Playing)
            return;

        // Frames are reloaded only when action or direction changes, so a forced replay of the
        // same strip just rewinds to frame 0.
        if (Action != eAction || Dir != REPDir)
        {
            this.Action = eAction;
            this.Dir = REPDir;
            UpdateFrames(Action, Dir);
        }

        // Shadow mode loops: Playing false with Loop true sends Update down the looping branch.
        this.frame = 0;
        this.Playing = false;
        this.Loop = true;
	    this._IntervalDelta = 0;
    }

    private void UpdateFrames(GameDefine.NpcAction eAction, int nDir)
    {
        // Clearing first resets frame to 0, so a failed lookup leaves no stale sprites and the
        // later bounds check never sees an old index.
        ClearFrames();
        if (Asset == null || Asset.ActionDict == null)
        {
            return;
        }

        List<NpcAsset.FrameData> dirFrames;
        // The direction index is checked against the per-action direction list, which can be
        // shorter than the direction table.
        if (!Asset.ActionDict.TryGetValue(eAction, out dirFrames) || nDir < 0 || nDir >= dirFrames.Count)
        {
            Debug.LogWarningFormat("can't play {0}{1}{2}",
                GameDefine.ActionItemID.Get(string.Empty, eAction), NpcDef.LogicDirToRepDir[Dir], NpcDef.LogicDirToRepDir[Dir]);
            return;
        }

        NpcAsset.FrameData data = dirFrames[nDir];
        sprites = Asset.GetAtlasData(data.AtlasIds);
        // The asset's fps replaces any value set through SetSpeed whenever the frames are
        // reloaded.
        Speed = Asset.GetFps(data.FpsId);

        if (Render)
        {
            // A missing or empty sprite strip hides the NPC and clears its sprite, so no stale
            // frame is drawn.
            bool isShow = sprites != null && sprites.Length > 0;

            if (!isShow)
            {
                Visible = false;
                Render.sprite = null;
            }
            else
            {
                Visible = true;

                if (frame >= sprites.Length)
                    frame = 0;
                Render.sprite = sprites[frame];
            }
        }
    }
    
    private void ClearFrames()
    {
        sprites = null;
        frame = 0;
    }

    public void CrossFade(GameDefine.NpcAction eAction, int nDir, bool bForce)
    {
        // Unlike CrossFadeShadow, the logical direction is range-checked before it indexes
        // LogicDirToRepDir.
        if (nDir < 0 || nDir >= NpcDef.LogicDirToRepDir.Length)
        {
            Debug.LogWarning("CrossFade dirIndex:" + nDir);
            return;
        }

        int REPDir = NpcDef.LogicDirToRepDir[nDir];

        if (!bForce && Action == eAction && REPDir == Dir && Playing)
            return;

        if (Action != eAction || Dir != REPDir)
        {
            Action = eAction;
            Dir = REPDir;
            UpdateFrames(Action, Dir);
        }

        // A one-shot play: Update advances to the last frame, then clears Playing and holds that
        // frame.
        frame = 0;

        Playing = true;
        Loop = false;
	    _IntervalDelta = 0;
    }
    
    //////////////////////////////////////////////////////
    //others
    //////////////////////////////////////////////////////
    public void SetOrder(int nOrder)
    {
        if (Render != null)
        {
            Render.sortingOrder = nOrder;
        }
    }
    
    public void SetAlpha(float alpha)
    {
        if (Render != null)
        {
            Render.color = new Color(Render.color.r, Render.color.g, Render.color.b, alpha);
        }
    }

    public void SetColorRGB(Color c)
    {
        if (Render != null)
        {
            Render.color = c;
        }
    }

    public void ResetColor()
    {
        if (Render != null)
        {
            Render.color = Color.white;
        }
    }

    public void ClearAsset()
    {
        Playing = false;
        Action = GameDefine.NpcAction.Count;
        Dir = -1;
        Asset = null;
    }

    public void SetAsset(NpcAsset asset)
    {
        // Clears only when one side is null; swapping one asset for another keeps Action and Dir,
        // so the CrossFade below reloads frames only if they differ.
        if (Asset == null || asset == null)
        {
            ClearAsset();
        }

        Asset = asset;
        // Any new asset starts standing in logical direction 6, unforced.
        CrossFade(GameDefine.NpcAction.FightStand, 6, false);
    }

    public void SetVisible(bool bVisible)
    {
        Visible = bVisible;
		if (null != Render)
		{
            Render.enabled = Visible;
        }
    }
    
    public SpriteRenderer GetRenderer() { return Render; }

    // Members Npc calls; their visuals (frames by direction, sorting, colours) come with the
    // animator's own issue.
    public NpcAnimatorData _Data = new NpcAnimatorData();
    public GameDefine.NpcAction CurAction;
    public void SetDir(int nLogicDir)
    {
        Dir = nLogicDir;
    }
    public void RunAnim(float fSpeed)
    {
        Speed = fSpeed;
    }
    public void LateUpdateSortingOrder()
    {
    }
    public void SetOutRangeHide(bool bHide)
    {
    }
    public void SetColor(Color color)
    {
    }
    public static NpcAnimator Use(GameObject prefab, Dictionary<GameDefine.SpeStateType, bool> speStates)
    {
        if (prefab == null)
        {
            return null;
        }
        GameObject go = UnityEngine.Object.Instantiate(prefab);
        NpcAnimator animator = go.GetComponent<NpcAnimator>();
        return animator != null ? animator : go.AddComponent<NpcAnimator>();
    }
    public static NpcAnimator Use(List<GameObject> prefabs, Dictionary<GameDefine.SpeStateType, bool> speStates)
    {
        return Use(prefabs.Count > 0 ? prefabs[0] : null, speStates);
    }
    public void OnResLoaded(GameDefine.PlayerPart part, PlayerFeatureData data, Npc npc, Transform parent = null)
    {
        _Data.Part = part;
        if (parent != null)
        {
            transform.SetParent(parent, false);
        }
    }

    void Release()
    {
    }
    
    void Update()
    {
        float dt = Time.deltaTime;
        float dotime = dt;

        // The elapsed time stops growing once it passes Interval, so one-shot play advances at
        // most one frame per Update.
        if (_IntervalDelta < Interval)
        {
            _IntervalDelta += dt;
        }

        if (sprites != null)
        {
            if (Playing)
            {
                if (_IntervalDelta > Interval)
                {
                    // Subtracting rather than resetting keeps the leftover time; with Interval 0.1
                    // and 0.13 accumulated, 0.03 carries over.
                    _IntervalDelta -= Interval;
                    if (frame < sprites.Length - 1)
                    {
                        frame++;
                    }
                    else
                    {
                        Playing = false;
                    }
                }
            }
            else if (Loop)
            {
                // The loop scales frame time by Speed; at Speed 2, a 0.05 s frame with Interval
                // 0.1 advances one frame.
                dotime *= Speed;
                // The Interval > 0 guard stops an endless loop when Interval is zero.
                while (Interval > 0 && dotime >= Interval)
                {
                    frame++;
                    _IntervalDelta -= Interval;
                    dotime -= Interval;
                    if (frame >= sprites.Length)
                    {
                        frame = 0;
                    }
                }
            }
            // The bounds and null checks leave the last shown sprite in place when a strip has
            // gaps.
            if ((frame < sprites.Length) && sprites[frame] != null)
            {
                Render.sprite = sprites[frame];
            }
        }
    }
}
