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

    public XPositionFrameBuffer(Vector3 vPos)
    {
        m_fX = vPos.x;
        m_fY = vPos.y;
        m_fZ = vPos.z;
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
    }

    public void SetPosition(float fX, float fY, float fZ, bool bForce)
    {
    }

    public void Update()
    {
    }
}
