/*
 * Each frame, raises the eGameEvent_ClickUI game event when the object UICamera reports as hovered
 * is on the UI or Blocker layer. With exactly one touch this fires when that touch begins;
 * otherwise it fires on a left mouse button release.
 */
using UnityEngine;

namespace Game.UI
{
    class UICheckTouch : MonoBehaviour
    {
        void Update()
        {
            if (Input.touchCount == 1)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    if (UICamera.hoveredObject && (UICamera.hoveredObject.layer == LayerMask.NameToLayer("UI") || UICamera.hoveredObject.layer == LayerMask.NameToLayer("Blocker")))
                    {
                        // The touch path passes UICamera.currentTouch.pressed as the event
                        // argument, while the mouse path below passes the hovered object itself.
                        Global.Trigger.EventTrigger.ExecuteTrigger(EGameEvent.eGameEvent_ClickUI, UICamera.currentTouch.pressed);
                    }
                }
            }
            else if (Input.GetMouseButtonUp(0))
            {
                if (UICamera.hoveredObject && (UICamera.hoveredObject.layer == LayerMask.NameToLayer("UI") || UICamera.hoveredObject.layer == LayerMask.NameToLayer("Blocker")))
                {
                    Global.Trigger.EventTrigger.ExecuteTrigger(EGameEvent.eGameEvent_ClickUI, UICamera.hoveredObject);
                }
            }
        }
    }
}
