/*
 * Two UI helpers: one packs a Color into an int, and one adds a callback to an EventTrigger for
 * one event type.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace ZALRARIX
{
    public static class XGDataUtil
    {
        /// <summary>The color as 0xAARRGGBB.</summary>
        public static int ReturnInt(Color color)
        {
            // Color32 clamps each channel and rounds it to 0–255. An alpha above 127 makes the int
            // negative; opaque white is -1.
            Color32 c = color;
            return (c.a << 24) | (c.r << 16) | (c.g << 8) | c.b;
        }

        public static void AddTriggerListener(EventTrigger trigger, EventTriggerType type, UnityAction<BaseEventData> action)
        {
            EventTrigger.Entry entry = new EventTrigger.Entry();
            entry.eventID = type;
            entry.callback.AddListener(action);
            // Each call adds a new entry, even for an event type that is already present.
            trigger.triggers.Add(entry);
        }
    }
}
