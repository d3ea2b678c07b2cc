/*
 * Lets ordinary renderers under a UI hierarchy be clipped by their nearest RectMask2D. The object
 * registers with that mask as an IClippable. The mask then calls Cull to show or hide the
 * renderers, and SetClipRect to write the mask's world-space corners into a shared
 * MaterialPropertyBlock applied to each renderer. Registration is rechecked on enable, disable,
 * reparenting and the PreRender rebuild.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[ExecuteInEditMode]
public class UIClippable : UIBehaviour, IClippable
{
    private static readonly int CLIP_RECT_ID;
    private static readonly int ENABLE_CLIP_RECT_ID;
    /// <summary>
    /// Shared by every instance; each SetClipRect sets the enable flag before applying the block.
    /// </summary>
    private static MaterialPropertyBlock materialBlock;
    private static Vector4 clipRect;
    /// <summary>
    /// Reused buffer for the four world corners, so no array is allocated per update.
    /// </summary>
    private static Vector3[] wcs;
    private RectMask2D m_ParentMask;
    private Renderer[] renderers;
    private RectTransform m_RectTransform;

    protected override void Awake()
    {
        base.Awake();
        // Collected once, including inactive children; renderers added later aren't clipped.
        renderers = GetComponentsInChildren<Renderer>(true);
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        UpdateClipParent();
    }

    protected override void OnDisable()
    {
        base.OnDisable();
        UpdateClipParent();
        // Turns clipping off on the renderers so they draw unclipped once outside the mask.
        SetClipRect(default(Rect), false);
    }

    public RectTransform rectTransform
    {
        get
        {
            if (m_RectTransform == null)
                m_RectTransform = transform as RectTransform;
            return m_RectTransform;
        }
    }

    public void RecalculateClipping()
    {
        UpdateClipParent();
    }

    protected override void OnTransformParentChanged()
    {
        base.OnTransformParentChanged();
        UpdateClipParent();
    }

    public void Cull(Rect clipRect, bool validRect)
    {
        // Hidden while the mask's rectangle is off its canvas.
        foreach (Renderer r in renderers)
            r.enabled = validRect;
    }

    public void SetClipRect(Rect value, bool validRect)
    {
        // The shaders clip in world space: the mask's corners, not its canvas rectangle.
        if (validRect && m_ParentMask != null)
        {
            m_ParentMask.rectTransform.GetWorldCorners(wcs);
            // GetWorldCorners fills bottom-left, top-left, top-right, bottom-right, so corners 0
            // and 2 give the minimum and maximum x and y.
            UIClippable.clipRect = new Vector4(wcs[0].x, wcs[0].y, wcs[2].x, wcs[2].y);
            materialBlock.SetFloat(ENABLE_CLIP_RECT_ID, 1f);
            materialBlock.SetVector(CLIP_RECT_ID, UIClippable.clipRect);
        }
        else
        {
            materialBlock.SetFloat(ENABLE_CLIP_RECT_ID, 0f);
        }
        foreach (Renderer r in renderers)
            r.SetPropertyBlock(materialBlock);
    }

    public void SetClipSoftness(Vector2 clipSoftness)
    {
        // Renderers clip hard: no softness to pass on.
    }

    private void UpdateClipParent()
    {
        // An inactive clippable gets no parent, which unregisters it from the old mask below.
        RectMask2D newParent = IsActive() ? GetComponentInParent<RectMask2D>() : null;
        // Leaves the old mask when the parent changed or that mask is no longer active.
        if (m_ParentMask != null && (newParent != m_ParentMask || !newParent.IsActive()))
            m_ParentMask.RemoveClippable(this);
        if (newParent != null && newParent.IsActive())
            newParent.AddClippable(this);
        m_ParentMask = newParent;
    }

    public void Rebuild(CanvasUpdate executing)
    {
        // Only the PreRender stage rechecks the parent; other canvas stages are ignored.
        if (executing == CanvasUpdate.PreRender)
            RecalculateClipping();
    }

    public void LayoutComplete()
    {
    }

    public void GraphicUpdateComplete()
    {
    }

    static UIClippable()
    {
        // IDs are looked up once; clipping only shows on shaders that declare these property
        // names.
        CLIP_RECT_ID = Shader.PropertyToID("_ClipRect");
        ENABLE_CLIP_RECT_ID = Shader.PropertyToID("_EnableClipRect");
        materialBlock = new MaterialPropertyBlock();
        wcs = new Vector3[4];
    }
}
