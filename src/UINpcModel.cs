/*
 * Shows an NPC or a dressed character model in the UI from resource IDs, with one part object per
 * feature. ShowModel only queues a PlayerFeatureData. Update starts that change once no other
 * change is loading: it clears the old parts, flags each part that has an ID above 0, and asks the
 * resource manager for each part's asset. Each load callback builds its part and marks it done,
 * and when no flag is still loading, the parts play FightStand. _CurrentChangingFeature gates both
 * new changes and late callbacks, and the shadow is made once and kept until Release.
 */
using System;
using System.Collections.Generic;
using Config;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using XLua;
using Object = UnityEngine.Object;

[LuaCallCSharp(GenFlag.No)]
public class UINpcModel : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Start shows m_nNpcResID only if nothing is queued or shown yet, so a ShowModel call made
        // before Start wins.
        if (m_nNpcResID > 0 && _FeatureParam == null && _WaitingChangeFeature == null)
        {
            ShowNpc(m_nNpcResID);
        }
    }

    public void OnDestroy()
    {
        Release();
    }

    public void OnEnable()
    {
        // A scale of 0 or below leaves the serialized scale as it is.
        if (fModelScale > 0f)
        {
            transform.localScale = new Vector3(fModelScale, fModelScale, fModelScale);
        }
    }

    public void OnDisable()
    {
        // Dropping the loading change makes any load callback still pending return early, and lets
        // the next queued change start.
        _CurrentChangingFeature = null;
    }

    // An NPC shown as its template's body.
    public void ShowNpc(int nNpcResID)
    {
        ShowModel(0, nNpcResID, nNpcResID);
    }

    public void ShowModel(int nSex, int nNpcResID,
        int nBodyResID = 0, int nWeaponResID = 0,
        int nMantleResID = 0, int nHorseResID = 0,
        int nHeadResID = 0, int nWindResID = 0,
        int nWeaponEffectResID = 0)
    {
        m_nNpcResID = nNpcResID;
        PlayerFeatureData data = new PlayerFeatureData();
        data.nNpcResID = nNpcResID;
        data.nSex = nSex;
        data.nFeatureResID[(int)FeatureType.FTBody] = nBodyResID;
        data.nFeatureResID[(int)FeatureType.FTWeapon] = nWeaponResID;
        data.nFeatureResID[(int)FeatureType.FTMantle] = nMantleResID;
        data.nFeatureResID[(int)FeatureType.FTHorse] = nHorseResID;
        // The horse ID fills both the horse and the ride slots, so both parts load from it.
        data.nFeatureResID[(int)FeatureType.FTRide] = nHorseResID;
        data.nFeatureResID[(int)FeatureType.FTHead] = nHeadResID;
        data.nFeatureResID[(int)FeatureType.FTWind] = nWindResID;
        data.nFeatureResID[(int)FeatureType.FTWeaponEffect] = nWeaponEffectResID;
        // Only the latest request waits: a second call before Update runs replaces the queued
        // data.
        _WaitingChangeFeature = data;
    }

    private void Update()
    {
        this.UpdateFeature();
    }

    // A waiting change starts once the one loading is done: its parts load as Npc's do.
    private void UpdateFeature()
    {
        if (_WaitingChangeFeature == null || _CurrentChangingFeature != null)
        {
            return;
        }
        ClearFeature();
        _CurrentChangingFeature = _FeatureParam = _WaitingChangeFeature;
        _WaitingChangeFeature = null;
        AddFeatureParts(true, null, null);
        // The shadow is loaded once from Resources and survives later changes; only Release
        // destroys it.
        if (ShadowAnimator == null)
        {
            ShadowAnimator = NpcAnimator.Use(Resources.Load<GameObject>("Assets/Prefab/Npc/NpcShadow"), null);
            ShadowAnimator.OnResLoaded(GameDefine.PlayerPart.shadow, null, null, transform);
        }
        // The load callback writes to m_PartInitFlagMap and may clear it, so the loop walks a copy
        // of its keys.
        foreach (GameDefine.PlayerRepresentPart part in new List<GameDefine.PlayerRepresentPart>(m_PartInitFlagMap.Keys))
        {
            // Part values start at 1 and feature slots at 0, matching AddFeatureParts: part 3
            // loads nFeatureResID[2].
            int nType = (int)part - 1;
            Resource.ResourceManager.Instance.LoadResourceMultiParam<UINpcModel, object>(NpcAsset.GetPath((FeatureType)nType, _FeatureParam.nFeatureResID[nType]), this, (int)part, (asset, model, param) => model.OnAssetFinishEventHandler(asset, param), uint.MaxValue, false);
        }
        // When every ID is 0, no load is requested, so the change ends here at once.
        if (m_PartInitFlagMap.Count == 0)
        {
            OnAllFeatureLoadFinish();
        }
    }

    private void AddFeatureParts(bool bChangeAll, List<GameDefine.PlayerRepresentPart> needChangePart, NpcResTemplate m_NpcResTemplate)
    {
        // Parts 1 to 8 map to slots 0 to 7, and only slots with an ID above 0 get a loading flag;
        // needChangePart is read only when bChangeAll is false.
        for (int i = 0; i < 8; i++)
        {
            GameDefine.PlayerRepresentPart part = (GameDefine.PlayerRepresentPart)(i + 1);
            if ((bChangeAll || needChangePart.Contains(part)) && _FeatureParam.nFeatureResID[i] > 0)
            {
                m_PartInitFlagMap[part] = true;
            }
        }
    }

    private void OnAssetFinishEventHandler(object obj, object param)
    {
        GameDefine.PlayerRepresentPart part = (GameDefine.PlayerRepresentPart)(int)param;
        // Callbacks that arrive after the change has ended or been dropped on disable, or that are
        // for an unflagged part, are ignored.
        if (_CurrentChangingFeature == null || !m_PartInitFlagMap.ContainsKey(part))
        {
            return;
        }
        NpcAsset asset = NpcAsset.GetAsset(obj as TextAsset);
        if (asset != null)
        {
            CreatePart(asset, (GameDefine.PlayerPart)part);
        }
        // The part counts as done even when its asset is missing, so one missing asset does not
        // hold up the others.
        OnFeatureLoadFinish(m_PartInitFlagMap, part);
    }

    private void OnFeatureLoadFinish(Dictionary<GameDefine.PlayerRepresentPart, bool> PartInitFlagMap, GameDefine.PlayerRepresentPart complatePart)
    {
        PartInitFlagMap[complatePart] = false;
        if (IsAllFeaturePartFinished(PartInitFlagMap))
        {
            OnAllFeatureLoadFinish();
        }
    }

    private void CreatePart(NpcAsset asset, GameDefine.PlayerPart part)
    {
        // Any old object for this part is destroyed first, so each part holds at most one
        // animator.
        ResetFeaturePart(part);
        GameObject prefab;
        switch (part)
        {
            // The body comes from asset.Part(1); each other part takes the first prefab of its
            // list, and the horse part takes the rider list.
            case GameDefine.PlayerPart.body: prefab = asset.Part(1); break;
            case GameDefine.PlayerPart.right_weapon: prefab = asset.weapon.Count > 0 ? asset.weapon[0] : null; break;
            case GameDefine.PlayerPart.mantle: prefab = asset.mantle.Count > 0 ? asset.mantle[0] : null; break;
            case GameDefine.PlayerPart.horse_middle: prefab = asset.rider.Count > 0 ? asset.rider[0] : null; break;
            case GameDefine.PlayerPart.head: prefab = asset.head.Count > 0 ? asset.head[0] : null; break;
            case GameDefine.PlayerPart.left_wind: prefab = asset.wind.Count > 0 ? asset.wind[0] : null; break;
            default: prefab = null; break;
        }
        NpcAnimator animator = NpcAnimator.Use(prefab, null);
        if (animator == null)
        {
            return;
        }
        animator.OnResLoaded(part, _FeatureParam, null, transform);
        _FeaturePartObjMap[part] = animator;
    }

    private bool IsAllFeaturePartFinished(Dictionary<GameDefine.PlayerRepresentPart, bool> m)
    {
        foreach (bool bLoading in m.Values)
        {
            if (bLoading)
            {
                return false;
            }
        }
        return true;
    }

    private void OnAllFeatureLoadFinish()
    {
        // The flags are cleared and the gate opened before the action runs, so a queued change can
        // start on the next Update.
        m_PartInitFlagMap.Clear();
        _CurrentChangingFeature = null;
        DoAction(GameDefine.NpcAction.FightStand, true);
    }

    private void ResetFeaturePart(GameDefine.PlayerPart part)
    {
        if (_FeaturePartObjMap.TryGetValue(part, out NpcAnimator animator))
        {
            _FeaturePartObjMap.Remove(part);
            if (animator != null)
            {
                Object.Destroy(animator.gameObject);
            }
        }
    }

    private void ClearFeature()
    {
        foreach (GameDefine.PlayerPart part in new List<GameDefine.PlayerPart>(_FeaturePartObjMap.Keys))
        {
            ResetFeaturePart(part);
        }
        m_PartInitFlagMap.Clear();
    }

    public void Release()
    {
        ClearFeature();
        if (ShadowAnimator != null)
        {
            Object.Destroy(ShadowAnimator.gameObject);
            ShadowAnimator = null;
        }
        // Clearing all three keeps Start and Update from rebuilding the model after release.
        _CurrentChangingFeature = _WaitingChangeFeature = _FeatureParam = null;
    }

    private void DoAction(GameDefine.NpcAction eAction, bool bForce = false)
    {
        // Each part gets the action and the direction stored by SetDir, mapped the same way SetDir
        // maps it.
        foreach (NpcAnimator animator in _FeaturePartObjMap.Values)
        {
            animator.CurAction = eAction;
            animator.SetDir(System.Array.IndexOf(NpcDef.LogicDirToRepDir, (int)dir));
            animator.RunAnim(1f);
        }
    }

    // Turns the shown parts to a represented direction.
    public void SetDir(GameDefine.Direction nDir)
    {
        dir = nDir;
        // The direction's position in NpcDef.LogicDirToRepDir is the index the animators take; a
        // direction not in the table gives -1.
        int nLogicDir = System.Array.IndexOf(NpcDef.LogicDirToRepDir, (int)nDir);
        foreach (NpcAnimator animator in _FeaturePartObjMap.Values)
        {
            animator.SetDir(nLogicDir);
        }
    }

    public GameDefine.Direction dir;
    private Dictionary<GameDefine.PlayerPart, NpcAnimator> _FeaturePartObjMap = new Dictionary<GameDefine.PlayerPart, NpcAnimator>();
    /// <summary>
    /// The value is true while a part's asset is loading and false once it has arrived; a change is
    /// done when no value is true.
    /// </summary>
    private Dictionary<GameDefine.PlayerRepresentPart, bool> m_PartInitFlagMap = new Dictionary<GameDefine.PlayerRepresentPart, bool>();
    /// <summary>
    /// Set while a change is loading; it blocks new changes and lets load callbacks through.
    /// </summary>
    private PlayerFeatureData _CurrentChangingFeature;
    private PlayerFeatureData _WaitingChangeFeature;
    private PlayerFeatureData _FeatureParam;
    public NpcAnimator ShadowAnimator;
    public NpcRepresentState _RepresentState;
    public float fModelScale;
    public SpriteMaskInteraction maskInteraction;
    public int m_nNpcResID;
}
