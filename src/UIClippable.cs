using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Lifecycle callbacks also run in the editor, so clipping updates outside Play mode.
/// </summary>
[ExecuteInEditMode]
public class UIClippable : UIBehaviour, IClippable
{
    private static readonly int CLIP_RECT_ID;
    private static readonly int ENABLE_CLIP_RECT_ID;
    /// <summary>
    /// Static, so every instance shares one property block.
    /// </summary>
    private static MaterialPropertyBlock materialBlock;
    private static Vector4 clipRect;
    private static Vector3[] wcs;
    private RectMask2D m_ParentMask;
    private Renderer[] renderers;
    private RectTransform m_RectTransform;

    protected override void Awake()
    {
    }

    protected override void OnEnable()
    {
    }

    protected override void OnDisable()
    {
    }

    public RectTransform rectTransform
    {
        get
        {
            return null;
        }
    }

    public void RecalculateClipping()
    {
    }

    protected override void OnTransformParentChanged()
    {
    }

    /// <summary>
    /// The clipRect parameter hides the static field of that name; write UIClippable.clipRect to
    /// reach the field.
    /// </summary>
    public void Cull(Rect clipRect, bool validRect)
    {
    }

    public void SetClipRect(Rect value, bool validRect)
    {
    }

    public void SetClipSoftness(Vector2 clipSoftness)
    {
    }

    private void UpdateClipParent()
    {
    }

    public void Rebuild(CanvasUpdate executing)
    {
    }

    public void LayoutComplete()
    {
    }

    public void GraphicUpdateComplete()
    {
    }

    static UIClippable()
    {
    }
}
