/*
 * Floats text numbers up from a base height, one started at a time. DoFly queues a number, and
 * Update starts one queued number every fInterval seconds, then moves each floating text up and
 * fades it until it has risen fFlyHeight, when it is destroyed. Clear drops both the queue and the
 * texts in flight.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Text;
using UnityEngine.UI;


public class NpcFlyText : MonoBehaviour
{
    public float _BaseY;

    // How high (local units) and how long a number floats, and the wait between two numbers.
    public float fFlyHeight = 1f;
    public float fFlyTime = 1f;
    public float fInterval = 0.1f;
    /// <summary>
    /// Texts now floating, in the order they started.
    /// </summary>
    private readonly List<Text> m_FlyingList = new List<Text>();

    // The number waits its turn, then floats up from _BaseY and fades.
    public void DoFly(long nType, string szValue)
    {
        if (cmdFunc == null)
        {
            cmdFunc = new Queue<Action>();
        }
        cmdFunc.Enqueue(() => CastFlyText(null, szValue, (GameDefine.NPC_FLYCHAR_TYPE)nType));
        isProcessQueueEmpty = false;
    }

    
    /// <summary>
    /// One builder shared by all instances, emptied before each use.
    /// </summary>
    static StringBuilder _ShowText;
    private bool isProcessQueueEmpty;
    public float fWaitTime;
    public Queue<Action> cmdFunc;

    public void Clear(NpcSlot slot)
    {
        if (cmdFunc != null)
        {
            cmdFunc.Clear();
        }
        isProcessQueueEmpty = true;
        foreach (Text text in m_FlyingList)
        {
            UnityEngine.Object.Destroy(text.gameObject);
        }
        m_FlyingList.Clear();
    }
    
    public void FlyText(NpcSlot slot, long nType, long nValue)
    {
        DoFly(nType, nValue.ToString());
    }
    
    private void CastFlyText(NpcSlot slot, string txt, GameDefine.NPC_FLYCHAR_TYPE _type)
    {
        _ShowText.Length = 0;
        _ShowText.Append(txt);
        SetFlyTextValue(slot, _ShowText.ToString(), _type);
    }

    private void SetFlyTextValue(NpcSlot slot, string txt, GameDefine.NPC_FLYCHAR_TYPE _type)
    {
        GameObject go = new GameObject("FlyText");
        go.transform.SetParent(transform, false);
        go.transform.localPosition = new Vector3(0f, _BaseY, 0f);
        Text text = go.AddComponent<Text>();
        text.text = txt;
        m_FlyingList.Add(text);
    }

    public void Update()
    {
        float dt = Time.deltaTime;
        fWaitTime -= dt;
        if (cmdFunc != null && cmdFunc.Count > 0 && fWaitTime <= 0f)
        {
            // fWaitTime keeps falling while the queue is empty, so after a pause the next number
            // starts at once; after that, numbers are spaced fInterval apart (0.1 s by default).
            cmdFunc.Dequeue()();
            isProcessQueueEmpty = cmdFunc.Count == 0;
            fWaitTime = fInterval;
        }
        // Walks backwards so RemoveAt does not skip the next text.
        for (int i = m_FlyingList.Count - 1; i >= 0; i--)
        {
            Text text = m_FlyingList[i];
            Vector3 pos = text.transform.localPosition;
            pos.y += fFlyHeight * dt / fFlyTime;
            text.transform.localPosition = pos;
            // fLife is the share of fFlyHeight risen so far: with the defaults, a text 0.5 s after
            // starting is 0.5 up at alpha 0.5, and at 1 s it is removed.
            float fLife = (pos.y - _BaseY) / fFlyHeight;
            if (fLife >= 1f)
            {
                m_FlyingList.RemoveAt(i);
                UnityEngine.Object.Destroy(text.gameObject);
                continue;
            }
            Color color = text.color;
            color.a = 1f - fLife;
            text.color = color;
        }
    }

    static NpcFlyText()
    {
        _ShowText = new StringBuilder();
    }
}
