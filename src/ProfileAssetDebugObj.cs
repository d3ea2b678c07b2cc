using UnityEngine;

/// <summary>
/// Shows in the hierarchy which bundle asset a BundleDebug entry stands for and its reference count.
/// </summary>
public class ProfileAssetDebugObj : MonoBehaviour
{
    public string _ProfileAsset;
    public int _nRefCount;
}
