using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Text;


public class NpcFlyText : MonoBehaviour
{
    public float _BaseY;
    public string m_szText;
    public long m_nType;

    // The number's float and fade come with the overhead UI's own issue.
    public void DoFly(long nType, string szValue)
    {
        m_nType = nType;
        m_szText = szValue;
    }

    
    /// <summary>
    /// One builder shared by all instances; it is not thread-confined beyond the static field.
    /// </summary>
    static StringBuilder _ShowText;
    private bool isProcessQueueEmpty;
    public float fWaitTime;
    /// <summary>
    /// Queued commands, consumed alongside fWaitTime and isProcessQueueEmpty.
    /// </summary>
    public Queue<Action> cmdFunc;

    public void Clear(NpcSlot slot)
    {
    }
    
    public void FlyText(NpcSlot slot, long nType, long nValue)
    {
    }
    
    private void CastFlyText(NpcSlot slot, string txt, GameDefine.NPC_FLYCHAR_TYPE _type)
    {
    }

    private void SetFlyTextValue(NpcSlot slot, string txt, GameDefine.NPC_FLYCHAR_TYPE _type)
    {
    }

    public void Update()
    {
    }

    static NpcFlyText()
    {
        _ShowText = new StringBuilder();
    }
}
