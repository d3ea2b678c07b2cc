using UnityEngine;

/// <summary>
/// Each instance holds its own frame records and coordinates, so every tracked object needs its own
/// buffer.
/// </summary>
public class XPositionFrameBuffer
{
    private XPositionFrameData[] m_FrameData;
    private int m_nLastRecord;
    private int m_nRecordCount;
    public float m_fX;
    public float m_fY;
    public float m_fZ;
    private int m_nBegin;
    private int m_nEnd;
    private int m_nIter;
    private int m_nIndex;
    private int m_nNext;
    private double m_lfTickCount;
    private int m_nMaxLen;

    // Two records: where the shown position set out from and the core's latest position, which it
    // reaches one core frame later.
    public XPositionFrameBuffer(Vector3 vPos)
    {
        // The core's rate, 15 frames a second while the game sets no GAME_FPS.
        if (FrameInterpolation.m_nFPS <= 0)
        {
            FrameInterpolation.Init(GameDefine.GAME_FPS > 0 ? GameDefine.GAME_FPS : 15);
        }
        m_nMaxLen = 2;
        m_FrameData = new XPositionFrameData[m_nMaxLen];
        m_fX = vPos.x;
        m_fY = vPos.y;
        m_fZ = vPos.z;
        Reset();
    }

    /// <summary>
    /// The position reached at the latest frame.
    /// </summary>
    public Vector3 matrix_lastElement
    {
        get { return new Vector3(m_fX, m_fY, m_fZ); }
    }

    public void Reset()
    {
        m_nBegin = 0;
        m_nEnd = 1;
        m_lfTickCount = FrameInterpolation.GetTickCount();
        m_FrameData[m_nBegin] = m_FrameData[m_nEnd] = new XPositionFrameData { m_lfTickCount = m_lfTickCount, m_fX = m_fX, m_fY = m_fY, m_fZ = m_fZ };
        m_nRecordCount = 1;
        m_nLastRecord = m_nEnd;
    }

    // A new position of the core: the shown one moves there from where it is now; a forced one jumps.
    public void SetPosition(float fX, float fY, float fZ, bool bForce)
    {
        XPositionFrameData last = m_FrameData[m_nLastRecord];
        if (!bForce && last.m_fX == fX && last.m_fY == fY && last.m_fZ == fZ)
        {
            return;
        }
        if (bForce)
        {
            m_fX = fX;
            m_fY = fY;
            m_fZ = fZ;
            Reset();
            return;
        }
        m_lfTickCount = FrameInterpolation.GetTickCount();
        m_FrameData[m_nBegin] = new XPositionFrameData { m_lfTickCount = m_lfTickCount, m_fX = m_fX, m_fY = m_fY, m_fZ = m_fZ };
        m_FrameData[m_nEnd] = new XPositionFrameData { m_lfTickCount = m_lfTickCount + FrameInterpolation.m_fDelayTick, m_fX = fX, m_fY = fY, m_fZ = fZ };
        m_nRecordCount = 2;
    }

    public void Update()
    {
        XPositionFrameData from = m_FrameData[m_nBegin];
        XPositionFrameData to = m_FrameData[m_nEnd];
        double lfSpan = to.m_lfTickCount - from.m_lfTickCount;
        float k = lfSpan <= 0 ? 1f : Mathf.Clamp01((float)((FrameInterpolation.GetTickCount() - from.m_lfTickCount) / lfSpan));
        m_fX = from.m_fX + (to.m_fX - from.m_fX) * k;
        m_fY = from.m_fY + (to.m_fY - from.m_fY) * k;
        m_fZ = from.m_fZ + (to.m_fZ - from.m_fZ) * k;
    }
}
