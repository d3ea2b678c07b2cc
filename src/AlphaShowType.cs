/*
 * Plain data holders for an effect resource file and its playback settings, plus a head UI
 * visibility choice.
 */
using UnityEngine;

public class EffectResInfo
{
    public EffectResFileInfo resInfo;
    public float fAniSpeed;
    public int nSlot;
    public MissileDef.DirectionAdjust nAdjustMissileDir;
    public int nOrder;
    public bool bLoop;
};


public class EffectResFileInfo
{
    public string ResFile;
};

public enum HeadUIVisableType
{
    all = 0,
    blood,
};
