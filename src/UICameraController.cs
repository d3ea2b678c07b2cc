using UnityEngine;
using UnityEngine.Rendering.Universal;

public class UICameraController : MonoBehaviour
{
    public static UICameraController _Instance;
    public Matrix4x4 PerspectiveVP;
    private Vector4 JXGlobalTime;
    [SerializeField] private Camera _Camera;

    private void Awake()
    {
    }

    public static Camera GetCamera()
    {
        return null;
    }

    private void OnDestroy()
    {
    }

    /// <summary>
    /// Signature matches RenderPipelineManager.beginCameraRendering, which fires for every camera,
    /// so cam need not be _Camera.
    /// </summary>
    private void OnBeginCameraRendering(UnityEngine.Rendering.ScriptableRenderContext context, Camera cam)
    {
    }

    private void OnEndCameraRendering(UnityEngine.Rendering.ScriptableRenderContext context, Camera cam)
    {
    }
}
