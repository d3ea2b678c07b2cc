using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Unity refuses a second ResourceInfo on the same GameObject.
/// </summary>
[DisallowMultipleComponent]
public class ResourceInfo : MonoBehaviour
{
    // Public
    public string m_szPath;
    public Object m_Asset;
    public UnityEvent OnRecycle;

    // Methods
    public void SetInfo(string path, Object asset)
    {
        m_szPath = path;
        m_Asset = asset;
    }

    private void OnDestroy()
    {
        // A pooled instance destroyed with its scene must not be handed out again.
        Resource.ResourceManager.Instance.Cache.Remove(this);
    }
}
