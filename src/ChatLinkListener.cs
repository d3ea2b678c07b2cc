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
        
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        
    }

    public void OnDrag(PointerEventData eventData)
    {
        
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        
    }


    GameObject PassEvent<T>(PointerEventData eventData,ExecuteEvents.EventFunction<T> function) where T : IEventSystemHandler
    {   
        return null;
    }
}
