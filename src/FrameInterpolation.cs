using UnityEngine;

/// <summary>
/// Static class, so one frame clock and interval state is shared by every caller in the process.
/// </summary>
public static class FrameInterpolation
{
    private static float m_lfK;
    private static float m_fDiffInter;
    private static float m_fFixFrameInterval;
    private static double m_lfFrameInterval;
    public static double m_slfFrameTickCount;
    public static int m_nFPS;
    public static float m_fDelayTick;
    public static float m_fScaleDeltaFrame;

    // The core's frame rate: its frames are m_fFixFrameInterval seconds apart.
    public static void Init(int nFPS)
    {
        m_nFPS = nFPS;
        m_fFixFrameInterval = 1f / nFPS;
        m_lfFrameInterval = 1.0 / nFPS;
        m_fDelayTick = m_fFixFrameInterval;
        m_slfFrameTickCount = GetTickCount();
        m_fScaleDeltaFrame = 1f;
    }

    // Seconds on the player's clock.
    public static double GetTickCount()
    {
        return Time.time;
    }

    // How far this frame went in the core's frames.
    public static void UpdateFrameInterval()
    {
        double lfNow = GetTickCount();
        m_fDiffInter = (float)(lfNow - m_slfFrameTickCount);
        m_slfFrameTickCount = lfNow;
        m_lfK = m_fDiffInter / (float)m_lfFrameInterval;
        m_fScaleDeltaFrame = m_lfK;
    }
}
