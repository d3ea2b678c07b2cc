using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class UIClickEffect : MonoBehaviour, IPointerClickHandler, IEventSystemHandler
{
    public List<ParticleSystem> Particles;

    /// <summary>
    /// Fires only when press and release land on this same object.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
    }
}
