/*
 * Hands pointer clicks, drags and scrolls on to whatever else is under the pointer, so this object
 * does not swallow input meant for objects behind it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

using XLua;

public class PointerPassEvent :  MonoBehaviour, IPointerClickHandler, IInitializePotentialDragHandler, IBeginDragHandler, IEndDragHandler, IDragHandler, IScrollHandler
{
    /// <summary>
    /// Set by SetParam. Only the click path guarded by bIsNeedClick calls it.
    /// </summary>
    public LuaFunction _AddFuncCall = null;
    /// <summary>
    /// Nothing sets it to true, so clicks are always passed through and the Lua
    /// callback is not called.
    /// </summary>
    private bool bIsNeedClick = false;
    private GameObject CacheGameObject;
    /// <summary>
    /// Reused across calls and cleared before each raycast.
    /// </summary>
    private List<RaycastResult> results = new List<RaycastResult>();
    
    public virtual void OnPointerClick(PointerEventData eventData)
    {
        if (bIsNeedClick == false)
            PassEvent(eventData, ExecuteEvents.pointerClickHandler);
        else
            _AddFuncCall.Call();
    }

    public virtual void OnInitializePotentialDrag(PointerEventData eventData)
    {
        PassEvent(eventData, ExecuteEvents.initializePotentialDrag);
    }

    public virtual void OnBeginDrag(PointerEventData eventData)
    {
        PassEvent(eventData, ExecuteEvents.beginDragHandler);
    }

    public virtual void OnDrag(PointerEventData eventData)
    {
        PassEvent(eventData, ExecuteEvents.dragHandler);
    }

    public virtual void OnEndDrag(PointerEventData eventData)
    {
        PassEvent(eventData, ExecuteEvents.endDragHandler);
    }

    public virtual void OnScroll(PointerEventData eventData)
    {
        PassEvent(eventData, ExecuteEvents.scrollHandler);
    }
    
    private GameObject PassEvent<T>(PointerEventData eventData, ExecuteEvents.EventFunction<T> function) where T : IEventSystemHandler
    {
        if (EventSystem.current == null)
        {
            Debug.LogError("Should have an EventSystem in the scene");
            return null;
        }
        results.Clear();
        // The event system returns hits sorted topmost first.
        EventSystem.current.RaycastAll(eventData, results);

        CacheGameObject = null;
        for (int i = 0; i < results.Count; i++)
        {
            // This object is skipped, and only the first other hit receives the event.
            if (results[i].gameObject != gameObject)
            {
                // Walks up from the hit through its parents until one handles the event, and
                // returns that object or null.
                CacheGameObject = ExecuteEvents.ExecuteHierarchy(results[i].gameObject, eventData, function);
                break;
            }
        }
        return CacheGameObject;
    }
    
    public void SetParam(LuaFunction funcCall)
    {
        _AddFuncCall = funcCall;
    }
}
