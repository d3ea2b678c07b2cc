using System;
using XLua;
using UnityEngine;

/// <summary>
/// One per GameObject; Unity adds a SpriteRenderer when this is attached and blocks removing it
/// while this component remains.
/// </summary>
[DisallowMultipleComponent]
[RequireComponent(typeof(SpriteRenderer))]
public class SkillAnimator : MonoBehaviour
{
    private Sprite[] CurFrames;

    public bool Loop = false;

    public SpriteRenderer Render;

    /// <summary>
    /// Seconds per frame: 1/30 ≈ 0.0333, so 30 frames take one second.
    /// </summary>
    private float Interval = 1.0f / 30.0f; // 30fps
    /// <summary>
    /// Public fields are serialized, so a value saved on a prefab or scene replaces the -1 set
    /// here.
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
            return 0;
        }
    }

    public SpriteRenderer GetRender()
    {
        return null;
    }

    private void Awake()
    {
        
    }

    private void OnDisable()
    {
       
    }

    public void OnRecycle()
    {
        
    }

    public void Init()
    {
        
    }

    public void ClearAsset()
    {
        
    }

    public void SetAsset(SkillAsset asset)
    {
        
    }

    private void OnDestroy()
    {
        
    }

    public float GetInterval()
    {
        return 0.0f;
    }

    public void SetSortingLayer(string szLayer)
    {
       
    }

    public void SetSortingOrder(int nOrder)
    {
       
    }

    public void SetSpeed(float fSpeed)
    {
        
    }

    public void SetFinishEvent(Action action)
    {
        
    }

    public void SetDir(int nDir)
    {
        
    }

    public void SetLoop(bool bLoop)
    {
        
    }

    public void CrossFade(int dir)
    {
        
    }

    public bool GetFlipX()
    {
        return false;
    }

    private void UpdateFrames(int dir)
    {
       
    }


    private void clearFrames()
    {
        
    }

    private void UpdateSprite(int i)
    {
        
    }

    private void clearSprite()
    {
        
    }

    private void Update()
    {
        
    }

    // Members Npc calls; the strip's play comes with the skill animator's own issue.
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
    public void GameObjectDestroy(GameObject owner)
    {
        UnityEngine.Object.Destroy(gameObject);
    }
    public void Destroy()
    {
        ClearAsset();
    }
}
