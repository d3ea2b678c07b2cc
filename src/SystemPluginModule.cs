/*
 * Unity component with two public delegate fields for callers to assign: one takes a float volume,
 * the other an int ringer mode.
 */
using UnityEngine;

public class SystemPluginModule : MonoBehaviour
{
    private static SystemPluginModule _Instance;
    private static bool _bDestroy;
    public SystemPluginModule.ChangeSystemVolume OnChangeVolume;
    public SystemPluginModule.ChangeSystemRingerMode OnChangeRingerMode;
    public delegate void ChangeSystemRingerMode(int nType);
    public delegate void ChangeSystemVolume(float fVolume);
}
