using System;
using System.Collections.Generic;
using DG.Tweening;
using LuaInterface;
using UnityEngine;
using UnityEngine.SceneManagement;
using XLua;
using Object = UnityEngine.Object;

/// <summary>
/// Exposed to Lua through XLua code generation, so renaming public members or changing their
/// signatures breaks the Lua scripts that call them.
/// </summary>
[LuaCallCSharp(GenFlag.No)]
public class UINpcModel : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void OnDestroy()
    {
    }

    public void OnEnable()
    {
    }

    public void OnDisable()
    {

    }

    public void ShowNpc(int nNpcResID)
    {
    
    }

    /// <summary>
    /// Only nSex and nNpcResID are required; every other part ID defaults to 0, so Lua callers may
    /// pass just the leading arguments.
    /// </summary>
    public void ShowModel(int nSex, int nNpcResID,
        int nBodyResID = 0, int nWeaponResID = 0,
        int nMantleResID = 0, int nHorseResID = 0,
        int nHeadResID = 0, int nWindResID = 0,
        int nWeaponEffectResID = 0)
    {
    
    }

    /// <summary>
    /// Unity calls this once per frame only while the component is enabled, so feature updates
    /// pause whenever it is disabled.
    /// </summary>
    private void Update()
    {
        this.UpdateFeature();
    }

    private void UpdateFeature()
    {

    }

    private void AddFeatureParts(bool bChangeAll, List<GameDefine.PlayerRepresentPart> needChangePart, NpcResTemplate m_NpcResTemplate)
    {
       
    }

    private void OnAssetFinishEventHandler(object obj, object param)
    {

    }

    private void OnFeatureLoadFinish(Dictionary<GameDefine.PlayerRepresentPart, bool> PartInitFlagMap, GameDefine.PlayerRepresentPart complatePart)
    {

    }

    private void CreatePart(NpcAsset asset, GameDefine.PlayerPart part)
    {
      
    }

    private bool IsAllFeaturePartFinished(Dictionary<GameDefine.PlayerRepresentPart, bool> m)
    {

        return false;
    }

    private void OnAllFeatureLoadFinish()
    {

    }

    private void ResetFeaturePart(GameDefine.PlayerPart part)
    {
      
    }

    private void ClearFeature()
    {
  
    }

    public void Release()
    {
   
    }

    private void DoAction(GameDefine.NpcAction eAction, bool bForce = false)
    {
    
    }

    public void SetDir(GameDefine.Direction nDir)
    {
    
    }

    /// <summary>
    /// Public fields are serialized by Unity, so renaming one drops the value saved in scenes and
    /// prefabs.
    /// </summary>
    public GameDefine.Direction dir;
    private Dictionary<GameDefine.PlayerPart, NpcAnimator> _FeaturePartObjMap;
    private PlayerFeatureData _CurrentChangingFeature;
    private PlayerFeatureData _WaitingChangeFeature;
    private PlayerFeatureData _FeatureParam;
    public NpcAnimator ShadowAnimator;
    public NpcRepresentState _RepresentState;
    public float fModelScale;
    public SpriteMaskInteraction maskInteraction;
    public int m_nNpcResID;
}
