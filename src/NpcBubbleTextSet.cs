using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class NpcBubbleTextSet : MonoBehaviour
{
    [UnityEngine.SerializeField] private Camera m_MainCamera;
    [UnityEngine.SerializeField] private Camera m_UICamera;
    [UnityEngine.SerializeField] private GameObject m_CloneGameObj;

    [UnityEngine.SerializeField] private RectTransform m_ParentRect;
    public int preCount = 20;
    public float offset;
    private Dictionary<NpcSlot, UIBubbleText> m_Dict;

    private int m_MaxIdx;

    /// <summary>
    /// Pooled bubbles are reused instead of being created again for each attach.
    /// </summary>
    private Queue<UIBubbleText> m_PoolList;
    /// <summary>
    /// Pooled bubbles keyed by an integer order, kept next to m_MaxIdx.
    /// </summary>
    private SortedList<int, UIBubbleText> m_SortedPoolList;
    public static NpcBubbleTextSet instance;
    /// <summary>
    /// Shared scratch list, reused so that removals are not made while the dictionary is being
    /// iterated.
    /// </summary>
    private static List<NpcSlot> s_RemoveSlotList = new List<NpcSlot>();

    public static void Init()
    {
    }

    /// <summary>
    /// These static entry points do nothing until instance is set, so calls before setup are
    /// dropped silently.
    /// </summary>
    public static void Attach(NpcSlot slotTF, string szContent, int nDuration)
    {
        if (null != instance)
        {
            instance._Attach(slotTF, szContent, nDuration);
        }
    }
    
    public static void Detach(NpcSlot slotTF)
    {
        if (null != instance)
            instance._Detach(slotTF);
    }
    
    public static void Clear()
    {
        if (null != instance)
            instance._Clear();
    }
    public Camera mainCamera
    {
        get { return m_MainCamera; }
        private set { m_MainCamera = value; }
    }
    public Camera uiCamera
    {
        get { return m_UICamera; }
        private set { m_UICamera = value; }
    }

    void LateUpdate()
    {
    }

   private UIBubbleText CreateBubbleText(Transform parent, GameObject cloneGameObj)
    {
        return default(UIBubbleText);
    }

   private UIBubbleText InstantiateBubbleText(Transform parent, GameObject cloneGameObj)
    {
        return default(UIBubbleText);
    }
   private bool CollectBubbleText(UIBubbleText bubbleText)
    {
        return default(bool);
    }
   private void CollectHandler(UIBubbleText bubbleText)
    {
    }
   private void _Attach(NpcSlot slotTF, string szContent, int nDuration)
    {
    }
   private void _Detach(NpcSlot slotTF)
    {
    }

    public void DetachAll()
    {
    }

    public void _Clear()
    {
    }
}
