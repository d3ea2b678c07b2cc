using System.Collections.Generic;
using UnityEngine;
using Profiling;

/// <summary>
/// As a MonoBehaviour, Unity calls Awake and OnDestroy itself. Create it with AddComponent, not
/// with new.
/// </summary>
public class GameObjectProperty : MonoBehaviour
{
    public delegate void VisibleChangedHandler(bool visible);
    public VisibleChangedHandler VisibleChangedEvent;
    private GameObjectProperty _parent;
    private bool _visible;
    private List<GameObjectProperty> _children;
    private Renderer[] _renderers;
    private Projector[] _projectors;
    private int _visiblePriority;
    private bool _inited;

    /// <summary>
    /// The setter is private, so outside code can only change the parent through this component's
    /// public methods.
    /// </summary>
    public GameObjectProperty Parent
    {
        get { return null; }
        private set { }
    }

    /// <summary>
    /// The setter is private, so outside callers change visibility only through SetVisible.
    /// </summary>
    public bool Visible
    {
        get { return default(bool); }
        private set { }
    }

    private void Awake()
    {
    }

    private void OnDestroy()
    {
    }

    public void Init()
    {
    }

    private void Exit()
    {
    }

    public void SetParent(GameObjectProperty property)
    {
    }

    public void AddChild(GameObjectProperty property)
    {
    }

    public void RemoveChild(GameObjectProperty property)
    {
    }

    public void ClearChildren()
    {
    }

    public void SetVisible(bool visible, int priority = 0, bool onlySelf = false)
    {
    }
}
