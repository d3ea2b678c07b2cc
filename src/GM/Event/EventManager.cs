using System;
using System.Collections.Generic;

namespace GM.Event
{
    /// <summary>
    /// Hands an event and its parameter to the handlers listening for that event id.
    /// </summary>
    public class EventManager
    {
        private static readonly Dictionary<EventID, Action<object>> s_handlers = new Dictionary<EventID, Action<object>>();

        public static void AddListener(EventID id, Action<object> handler)
        {
            Action<object> handlers;
            s_handlers.TryGetValue(id, out handlers);
            s_handlers[id] = handlers + handler;
        }

        public static void FireEvent(EventID id, object param)
        {
            Action<object> handlers;
            if (s_handlers.TryGetValue(id, out handlers))
                handlers(param);
        }
    }
}
