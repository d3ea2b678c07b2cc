using UnityEngine;

namespace Global.Trigger
{
    /// <summary>
    /// Fires a game event's triggers: hands the event to EventManager's bus, its object as the sender,
    /// where the listeners of that event get it.
    /// </summary>
    public class EventTrigger
    {
        public static void ExecuteTrigger(EGameEvent gameEvent, GameObject obj)
        {
            EventManager.Instance.SendMessage(obj, (int)gameEvent);
        }
    }
}
