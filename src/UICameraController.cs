/*
 * Keeps a static reference to the UI camera so other code can reach it through GetCamera, which
 * returns null while no instance exists.
 */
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
        _Instance = this;
        // When the serialized field is left empty, the Camera on the same object is used.
        if (_Camera == null)
            _Camera = GetComponent<Camera>();
    }

    public static Camera GetCamera()
    {
        return _Instance != null ? _Instance._Camera : null;
    }

    private void OnDestroy()
    {
        // Clears the static only if it still points here, so destroying an older instance doesn't
        // undo a newer one's Awake.
        if (_Instance == this)
            _Instance = null;
    }

    private void OnBeginCameraRendering(UnityEngine.Rendering.ScriptableRenderContext context, Camera cam)
    {
    }

    private void OnEndCameraRendering(UnityEngine.Rendering.ScriptableRenderContext context, Camera cam)
    {
    }
}
