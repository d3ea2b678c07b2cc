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
    }

    private void OnDestroy()
    {
    }
}
