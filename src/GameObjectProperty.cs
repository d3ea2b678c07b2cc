/*
 * Keeps a visibility tree of GameObjectProperty components, linked through SetParent rather than
 * the transform hierarchy. Visibility switches the renderers and projectors collected once by Init
 * and passes down the tree under a priority rule. Init runs in Awake and again, as a no-op after
 * the first time, from SetParent and SetVisible, so calls reaching a component before its Awake
 * still find its lists.
 */
using System.Collections.Generic;
using UnityEngine;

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

    public GameObjectProperty Parent
    {
        get { return _parent; }
        private set { _parent = value; }
    }

    public bool Visible
    {
        get { return _visible; }
        private set
        {
            // Returning on no change means VisibleChangedEvent only fires when visibility really
            // flips; _visible starts true from Init.
            if (_visible == value)
                return;
            _visible = value;
            foreach (Renderer renderer in _renderers)
                renderer.enabled = value;
            foreach (Projector projector in _projectors)
                projector.enabled = value;
            if (VisibleChangedEvent != null)
                VisibleChangedEvent(value);
        }
    }

    private void Awake()
    {
        Init();
    }

    private void OnDestroy()
    {
        Exit();
    }

    /// <summary>
    /// Collects the renderers and projectors under the object, inactive ones too; runs once.
    /// </summary>
    public void Init()
    {
        if (_inited)
            return;
        _inited = true;
        _visible = true;
        _children = new List<GameObjectProperty>();
        _renderers = GetComponentsInChildren<Renderer>(true);
        _projectors = GetComponentsInChildren<Projector>(true);
    }

    private void Exit()
    {
        // Detaching both ways keeps destroyed components out of other nodes' child lists.
        SetParent(null);
        ClearChildren();
    }

    public void SetParent(GameObjectProperty property)
    {
        if (_parent != null)
            _parent._children.Remove(this);
        Parent = property;
        if (property != null)
        {
            property.Init();
            property._children.Add(this);
        }
    }

    public void AddChild(GameObjectProperty property)
    {
        property.SetParent(this);
    }

    public void RemoveChild(GameObjectProperty property)
    {
        if (property.Parent == this)
            property.SetParent(null);
    }

    public void ClearChildren()
    {
        // SetParent removes the child from _children, so the loop walks a copy.
        foreach (GameObjectProperty child in _children.ToArray())
            child.SetParent(null);
    }

    /// <summary>
    /// A request below the priority of the last one applied is ignored; unless onlySelf, the
    /// children follow.
    /// </summary>
    public void SetVisible(bool visible, int priority = 0, bool onlySelf = false)
    {
        Init();
        // The stored priority never drops: after SetVisible(false, 5), SetVisible(true, 0) is
        // ignored and SetVisible(true, 5) applies. Children get the same priority and skip it if
        // theirs is higher.
        if (priority < _visiblePriority)
            return;
        _visiblePriority = priority;
        Visible = visible;
        if (!onlySelf)
        {
            foreach (GameObjectProperty child in _children)
                child.SetVisible(visible, priority);
        }
    }
}
