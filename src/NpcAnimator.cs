/*
 * Plays frame-strip sprite animations for one NPC sprite part on the attached SpriteRenderer.
 * CrossFade and CrossFadeShadow take an action and a logical direction and map the direction
 * through NpcDef.LogicDirToRepDir. When either value changed, they have UpdateFrames load that
 * strip and its frame interval from the current NpcAsset, and Update then advances the frame, once
 * through for a one-shot play or wrapping for a loop. Play, SetDir and RunAnim choose between the
 * two from the asset's loop flag, and OnResLoaded picks the asset for the part it is given. Action
 * Count with Dir -1 marks that no strip is loaded, so the next request loads one.
 */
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
    private float Speed = 1f;//play speed
    /// <summary>
    /// Seconds per frame, set by UpdateFrames; 0 when the strip's fps is not positive, and then
    /// neither play mode in Update ever advances the frame.
    /// </summary>
    private float Interval;
    /// <summary>
    /// Action and Dir key the loaded strip; Dir holds the represented direction, not the logical
    /// one.
    /// </summary>
    public GameDefine.NpcAction Action;
    public Int32 Dir;
	/// <summary>
	/// Time gathered toward the next frame; Update adds to it only while it is below Interval.
	/// </summary>
	private float _IntervalDelta = 0;
	private Sprite[] sprites;        //frames of the current action
    private Int32 frame = 0;            //stat data
    /// <summary>
    /// Playing marks a running one-shot play and Loop a looping one; with both false Update keeps
    /// showing the current frame.
    /// </summary>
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
    
    /// <summary>
    /// Returns to the no-strip state (Action Count, Dir -1) so a reused instance loads frames on
    /// its next CrossFade; Speed and the renderer's settings are left as they are.
    /// </summary>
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

    // The strip Release dropped comes back, at the frame the play had reached.
    private void OnEnable()
    {
        int nFrame = frame;
        Refresh();
        frame = nFrame;
    }

    public void SetSpeed(float speed)
    {
        Speed = speed;
    }
    /// <summary>
    /// Starts a looping play. The guard below returns only while a one-shot play of the same action
    /// and direction is running; a loop leaves Playing false, so calling this again restarts it at
    /// frame 0.
    /// </summary>
    public void CrossFadeShadow(GameDefine.NpcAction eAction, int nDir, bool bForce)
    {
        int REPDir = NpcDef.LogicDirToRepDir[nDir];

        if (!bForce && Action == eAction && REPDir == Dir && Playing)
            return;

        if (Action != eAction || Dir != REPDir)
        {
            this.Action = eAction;
            this.Dir = REPDir;
            UpdateFrames(Action, Dir);
        }

        this.frame = 0;
        this.Playing = false;
        this.Loop = true;
	    this._IntervalDelta = 0;
    }

    /// <summary>
    /// The asset keeps, per action, a list with one FrameData per represented direction, so nDir
    /// indexes that list; any failure leaves sprites null, and Update then does nothing.
    /// </summary>
    private void UpdateFrames(GameDefine.NpcAction eAction, int nDir)
    {
        // Clearing first means a missing asset or strip leaves no frames of the previous action
        // behind.
        ClearFrames();
        if (Asset == null || Asset.ActionDict == null)
        {
            return;
        }

        List<NpcAsset.FrameData> dirFrames;
        if (!Asset.ActionDict.TryGetValue(eAction, out dirFrames) || nDir < 0 || nDir >= dirFrames.Count)
        {
            Debug.LogWarningFormat("can't play {0}{1}{2}",
                GameDefine.ActionItemID.Get(string.Empty, eAction), NpcDef.LogicDirToRepDir[Dir], NpcDef.LogicDirToRepDir[Dir]);
            return;
        }

        NpcAsset.FrameData data = dirFrames[nDir];
        sprites = Asset.GetAtlasData(data.AtlasIds);
        // A frame lasts one over the strip's fps; Speed stays the play speed.
        float fps = Asset.GetFps(data.FpsId);
        Interval = fps > 0 ? 1f / fps : 0f;

        if (Render)
        {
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
            // Flip comes from the asset per direction and is set even when the strip is empty.
            Render.flipX = Asset.GetFlipX(nDir);
        }
    }
    
    private void ClearFrames()
    {
        sprites = null;
        frame = 0;
    }

    /// <summary>
    /// Starts a one-shot play that stops on the strip's last frame. Without bForce, a call that
    /// repeats the running action and direction is ignored, so the play is not restarted each time
    /// it is asked for; once the play has ended, the same call starts it over.
    /// </summary>
    public void CrossFade(GameDefine.NpcAction eAction, int nDir, bool bForce)
    {
        if (nDir < 0 || nDir >= NpcDef.LogicDirToRepDir.Length)
        {
            Debug.LogWarning("CrossFade dirIndex:" + nDir);
            return;
        }

        int REPDir = NpcDef.LogicDirToRepDir[nDir];

        if (!bForce && Action == eAction && REPDir == Dir && Playing)
            return;

        // Frames reload only when the action or direction changed; otherwise the loaded strip
        // restarts from frame 0.
        if (Action != eAction || Dir != REPDir)
        {
            Action = eAction;
            Dir = REPDir;
            UpdateFrames(Action, Dir);
        }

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

    /// <summary>
    /// Sets the no-strip sentinel, so the next CrossFade reloads frames.
    /// </summary>
    public void ClearAsset()
    {
        Playing = false;
        Action = GameDefine.NpcAction.Count;
        Dir = -1;
        Asset = null;
    }

    public void SetAsset(NpcAsset asset)
    {
        // A new asset (or none) clears Action and Dir, so the CrossFade below loads its frames;
        // the same asset again keeps them.
        if (Asset == null || asset == null || Asset != asset)
        {
            ClearAsset();
        }

        Asset = asset;
        // Logical direction 6 maps to represented direction 2 through LogicDirToRepDir, so a fresh
        // asset starts on FightStand facing that way, played once.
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

    public NpcAnimatorData _Data = new NpcAnimatorData();
    public GameDefine.NpcAction CurAction;
    /// <summary>
    /// Logical direction used by Play; starts at 6, the same one SetAsset uses.
    /// </summary>
    private int m_nLogicDir = 6;
    /// <summary>
    /// Replays the loaded action in the new direction without forcing; with no asset or no action
    /// loaded, it only stores the direction for the next Play.
    /// </summary>
    public void SetDir(int nLogicDir)
    {
        m_nLogicDir = nLogicDir;
        if (Asset != null && Action != GameDefine.NpcAction.Count)
        {
            Play(Action, false);
        }
    }
    // Plays the current action at the given speed: a looping action loops, the others play once.
    public void RunAnim(float fSpeed)
    {
        SetSpeed(fSpeed);
        Play(CurAction, true);
    }
    /// <summary>
    /// With no asset the call goes to CrossFade, whose UpdateFrames finds no asset and leaves the
    /// strip empty.
    /// </summary>
    private void Play(GameDefine.NpcAction eAction, bool bForce)
    {
        if (Asset != null && Asset.IsLoop(eAction))
            CrossFadeShadow(eAction, m_nLogicDir, bForce);
        else
            CrossFade(eAction, m_nLogicDir, bForce);
    }
    // Parts are drawn in the order of their part, above the shadow.
    public void LateUpdateSortingOrder()
    {
        // For example, a part whose enum value is 3 gets order 4, while the shadow always gets 0.
        SetOrder(_Data.Part == GameDefine.PlayerPart.shadow ? 0 : (int)_Data.Part + 1);
    }
    /// <summary>
    /// Hides without touching Visible, so lifting the hide brings back whatever SetVisible last
    /// chose.
    /// </summary>
    public void SetOutRangeHide(bool bHide)
    {
        if (Render != null)
        {
            Render.enabled = Visible && !bHide;
        }
    }
    public void SetColor(Color color)
    {
        SetColorRGB(color);
    }
    /// <summary>
    /// Instantiates the prefab and returns its NpcAnimator, adding one when the prefab has none; a
    /// null prefab gives null.
    /// </summary>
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
        // Only the first prefab is used; an empty list gives null.
        return Use(prefabs.Count > 0 ? prefabs[0] : null, speStates);
    }
    // A part takes the asset of its feature resource; the shadow its own, looping.
    public void OnResLoaded(GameDefine.PlayerPart part, PlayerFeatureData data, Npc npc, Transform parent = null)
    {
        _Data.Part = part;
        if (parent != null)
        {
            // Passing false keeps the local position, rotation and scale, so the part is placed
            // relative to its new parent.
            transform.SetParent(parent, false);
        }
        if (part == GameDefine.PlayerPart.shadow)
        {
            SetAsset(NpcAsset.GetAsset(Resources.Load<TextAsset>("Assets/Npc/Asset/Shadow")));
            // Forced because SetAsset has just started a one-shot FightStand play that may have
            // the same direction, and the guard would otherwise skip the call; the shadow then
            // loops.
            CrossFadeShadow(GameDefine.NpcAction.FightStand, m_nLogicDir, true);
            return;
        }
        int type = PartFeatureType(part);
        // With no data, no feature type for the part or a resource id of 0, the current asset is
        // kept.
        if (data != null && type >= 0 && data.nFeatureResID[type] > 0)
        {
            SetAsset(NpcAsset.GetAsset(Resources.Load<TextAsset>(NpcAsset.GetPath((FeatureType)type, data.nFeatureResID[type]))));
        }
    }
    /// <summary>
    /// Maps a part to its index in nFeatureResID; parts without a feature resource, the shadow
    /// among them, get -1.
    /// </summary>
    private static int PartFeatureType(GameDefine.PlayerPart part)
    {
        switch (part)
        {
            case GameDefine.PlayerPart.body: return (int)FeatureType.FTBody;
            case GameDefine.PlayerPart.right_weapon: return (int)FeatureType.FTWeapon;
            case GameDefine.PlayerPart.mantle: return (int)FeatureType.FTMantle;
            case GameDefine.PlayerPart.horse_middle: return (int)FeatureType.FTRide;
            case GameDefine.PlayerPart.head: return (int)FeatureType.FTHead;
            case GameDefine.PlayerPart.left_wind: return (int)FeatureType.FTWind;
        }
        return -1;
    }

    // Drops the strip; OnEnable loads it again.
    void Release()
    {
        sprites = null;
    }
    
    void Update()
    {
        float dt = Time.deltaTime;
        float dotime = dt;

        if (_IntervalDelta < Interval)
        {
            _IntervalDelta += dt;
        }

        if (sprites != null)
        {
            if (Playing)
            {
                // A one-shot play moves at most one frame per Update and ignores Speed; on the
                // last frame it stops and that frame stays shown.
                if (_IntervalDelta > Interval)
                {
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
                // The loop scales frame time by Speed (at Speed 2, a 0.05 s frame with Interval
                // 0.1 advances one frame) and keeps what is left over for the next Update.
                dotime = _IntervalDelta + dt * (Speed - 1f);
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
                _IntervalDelta = dotime;
            }
            // When frame is past the strip, as after OnEnable restores a frame from a longer
            // strip, or the slot is empty, the last drawn sprite stays.
            if ((frame < sprites.Length) && sprites[frame] != null)
            {
                Render.sprite = sprites[frame];
            }
        }
    }
}
