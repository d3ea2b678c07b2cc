using Profiling;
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

    public static void Init(int nFPS)
    {
    }

    public static double GetTickCount()
    {
        return default(double);
    }

    public static void UpdateFrameInterval()
    {
    }
}
