/*
 * Makes links in an EmojiText clickable while keeping the text from blocking what lies under or
 * around it. A click is converted into the text's local coordinates and looked up as a link. On a
 * miss, the click is raycast again and handed to the first other object hit. Drag events go to the
 * ScrollRect, if one is set. Start fetches the text and the reusable result list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[RequireComponent(typeof(EmojiText))]
public class ChatLinkListener : MonoBehaviour, IPointerClickHandler, IEventSystemHandler,IBeginDragHandler,IDragHandler,IEndDragHandler
{
    public ScrollRect Scroll;
    private EmojiText _emojiText;

    private List<RaycastResult> results;

    private void Start()
    {
        _emojiText = GetComponent<EmojiText>();
        results = new List<RaycastResult>();
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        // A click on a link goes to the text's listeners (the chat's Lua); anywhere else it goes on
        // to what lies beneath.
        Vector2 local;
        string href = null;
        if (RectTransformUtility.ScreenPointToLocalPointInRectangle(_emojiText.rectTransform, eventData.position, eventData.pressEventCamera, out local))
        {
            href = _emojiText.GetHrefAt(local);
        }
        if (href != null)
        {
            _emojiText.onHrefClick.Invoke(href);
        }
        else
        {
            PassEvent(eventData, ExecuteEvents.pointerClickHandler);
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        // The text takes drags from the chat's scroll view; hand them on so it still scrolls.
        if (Scroll != null)
        {
            Scroll.OnDrag(eventData);
        }
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        if (Scroll != null)
        {
            Scroll.OnBeginDrag(eventData);
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (Scroll != null)
        {
            Scroll.OnEndDrag(eventData);
        }
    }


    /// <summary>
    /// Hits arrive in the event system's sorted order, topmost first. This object is skipped, and
    /// the first other hit, or its nearest parent that handles T, receives the event. Returns that
    /// handler, or null.
    /// </summary>
    GameObject PassEvent<T>(PointerEventData eventData,ExecuteEvents.EventFunction<T> function) where T : IEventSystemHandler
    {   
        if (EventSystem.current == null)
        {
            return null;
        }
        results.Clear();
        EventSystem.current.RaycastAll(eventData, results);
        for (int i = 0; i < results.Count; i++)
        {
            if (results[i].gameObject != gameObject)
            {
                return ExecuteEvents.ExecuteHierarchy(results[i].gameObject, eventData, function);
            }
        }
        return null;
    }
}
