/*
 * Plays a list of particle systems at the point where the pointer clicks this UI element.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class UIClickEffect : MonoBehaviour, IPointerClickHandler, IEventSystemHandler
{
    public List<ParticleSystem> Particles;

    public void OnPointerClick(PointerEventData eventData)
    {
        if (Particles == null)
        {
            return;
        }
        // The effect plays where the click landed, on this object's plane.
        Vector3 point;
        // Projects the screen position onto this RectTransform's plane through the camera that saw
        // the press; if that fails, nothing plays.
        if (!RectTransformUtility.ScreenPointToWorldPointInRectangle(transform as RectTransform, eventData.position, eventData.pressEventCamera, out point))
        {
            return;
        }
        foreach (ParticleSystem particle in Particles)
        {
            // Null slots in the list are skipped and the loop goes on.
            if (particle == null)
            {
                continue;
            }
            particle.transform.position = point;
            particle.Play();
        }
    }
}
