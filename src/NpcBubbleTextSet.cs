/*
 * Keeps one speech bubble per NPC slot under a single persistent object created by Init; the
 * static Attach, Detach and Clear calls do nothing before Init. Attaching sets a bubble's text and
 * the time it hides, taking the bubble from a pool or making a new one. Each LateUpdate moves live
 * bubbles above their slot's head and detaches the expired ones. Detached bubbles are deactivated
 * into the pool while it holds fewer than preCount, and destroyed otherwise.
 */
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
    /// <summary>
    /// Slot to its live bubble; a slot has at most one.
    /// </summary>
    private Dictionary<NpcSlot, UIBubbleText> m_Dict;

    /// <summary>
    /// Source of layerIdx, raised on each Attach and reset by DetachAll.
    /// </summary>
    private int m_MaxIdx;

    private Queue<UIBubbleText> m_PoolList;
    private SortedList<int, UIBubbleText> m_SortedPoolList;
    public static NpcBubbleTextSet instance;
    /// <summary>
    /// Slots gathered during the LateUpdate loop and detached after it, because removing from
    /// m_Dict while enumerating it would throw.
    /// </summary>
    private static List<NpcSlot> s_RemoveSlotList = new List<NpcSlot>();

    public static void Init()
    {
        if (instance == null)
        {
            GameObject go = new GameObject("NpcBubbleTextSet");
            Object.DontDestroyOnLoad(go);
            instance = go.AddComponent<NpcBubbleTextSet>();
            instance.m_Dict = new Dictionary<NpcSlot, UIBubbleText>();
            instance.m_PoolList = new Queue<UIBubbleText>();
            instance.m_SortedPoolList = new SortedList<int, UIBubbleText>();
        }
    }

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

    // Each bubble stays over its slot's head until its time is up (or its NPC is gone).
    void LateUpdate()
    {
        foreach (KeyValuePair<NpcSlot, UIBubbleText> pair in m_Dict)
        {
            if (pair.Key.Head == null || Time.time >= pair.Value._BubbleHideTime)
            {
                s_RemoveSlotList.Add(pair.Key);
                continue;
            }
            pair.Value.transform.position = pair.Key.Head.transform.position + new Vector3(0f, offset, 0f);
        }
        foreach (NpcSlot slot in s_RemoveSlotList)
        {
            _Detach(slot);
        }
        s_RemoveSlotList.Clear();
    }

   private UIBubbleText CreateBubbleText(Transform parent, GameObject cloneGameObj)
    {
        // Pooled bubbles were deactivated when collected, so each one is reactivated here.
        UIBubbleText bubbleText = m_PoolList.Count > 0 ? m_PoolList.Dequeue() : InstantiateBubbleText(parent, cloneGameObj);
        bubbleText.gameObject.SetActive(true);
        return bubbleText;
    }

   private UIBubbleText InstantiateBubbleText(Transform parent, GameObject cloneGameObj)
    {
        if (cloneGameObj != null)
        {
            return Object.Instantiate(cloneGameObj, parent).GetComponent<UIBubbleText>();
        }
        // Without a clone prefab a bare bubble is built: a UIBubbleText with a child holding the
        // EmojiText it writes into.
        GameObject go = new GameObject("BubbleText");
        go.transform.SetParent(parent, false);
        UIBubbleText bubbleText = go.AddComponent<UIBubbleText>();
        GameObject text = new GameObject("Text");
        text.transform.SetParent(go.transform, false);
        bubbleText._BubbleText = text.AddComponent<EmojiText>();
        return bubbleText;
    }
   // Kept for reuse up to preCount; past that, destroyed.
   private bool CollectBubbleText(UIBubbleText bubbleText)
    {
        if (m_PoolList.Count >= preCount)
        {
            Object.Destroy(bubbleText.gameObject);
            return false;
        }
        bubbleText.gameObject.SetActive(false);
        m_PoolList.Enqueue(bubbleText);
        return true;
    }
   private void CollectHandler(UIBubbleText bubbleText)
    {
        CollectBubbleText(bubbleText);
    }
   private void _Attach(NpcSlot slotTF, string szContent, int nDuration)
    {
        // A slot that already has a bubble keeps it, and a new Attach only replaces its text and
        // restarts its timer.
        if (!m_Dict.TryGetValue(slotTF, out UIBubbleText bubbleText))
        {
            bubbleText = CreateBubbleText(m_ParentRect != null ? m_ParentRect : transform, m_CloneGameObj);
            m_Dict[slotTF] = bubbleText;
        }
        bubbleText._BubbleText.text = szContent;
        // nDuration is in seconds of Time.time: attached at time 10 with 3, the bubble is removed
        // once Time.time reaches 13.
        bubbleText._BubbleHideTime = Time.time + nDuration;
        bubbleText.layerIdx = ++m_MaxIdx;
        // The last sibling is drawn on top, so the newest attached bubble covers older ones.
        bubbleText.transform.SetAsLastSibling();
    }
   private void _Detach(NpcSlot slotTF)
    {
        if (m_Dict.TryGetValue(slotTF, out UIBubbleText bubbleText))
        {
            m_Dict.Remove(slotTF);
            CollectHandler(bubbleText);
        }
    }

    public void DetachAll()
    {
        foreach (UIBubbleText bubbleText in m_Dict.Values)
        {
            CollectHandler(bubbleText);
        }
        m_Dict.Clear();
        m_MaxIdx = 0;
    }

    /// <summary>
    /// Unlike DetachAll, also destroys every pooled bubble, leaving the pool empty.
    /// </summary>
    public void _Clear()
    {
        DetachAll();
        while (m_PoolList.Count > 0)
        {
            Object.Destroy(m_PoolList.Dequeue().gameObject);
        }
    }
}
