/*
 * Integer missile snapshot of position, state, destination and direction, plus missile state codes
 * 0 to 3.
 */
using UnityEngine;

public struct MissileRepresentData
{
    public int m_nX;
    public int m_nY;
    public int m_nMissileState;
    public int m_nZ;
    public int m_nDstX;
    public int m_nDstY;
    public int m_nDstZ;
    public int m_nDir;
};

internal enum MissileStatus
{
	MS_State_None = 0,
	MS_State_Wait = 1,
	MS_State_Fly = 2,
	MS_State_Vanish = 3
}
