/*
 * Maps a channel id to its adapter. Each adapter is built on the first request and cached under
 * its key, so later calls for the same id get the same instance.
 */
using System.Collections.Generic;

namespace ZALRARIX
{
    internal class ChannelAdapterManager : Singleton<ChannelAdapterManager>
    {
        private readonly Dictionary<string, IChannelAdapter> m_Adapters = new Dictionary<string, IChannelAdapter>();

        /// <summary>
        /// The adapter of a channel id (one instance each); null for a channel with none.
        /// </summary>
        internal IChannelAdapter GetChannelAdapter(string key)
        {
            IChannelAdapter adapter;
            if (key == null)
            {
                return null;
            }
            if (m_Adapters.TryGetValue(key, out adapter))
            {
                return adapter;
            }
            switch (key)
            {
                case "pc_evrozo":
                    adapter = new Pc_evrozoAdapter();
                    break;
                case "evrozo":
                // Both ids build an EvrozoAdapter, but each is cached under its own key, so the
                // two ids get separate instances.
                case "ios_evrozoApple":
                    adapter = new EvrozoAdapter();
                    break;
                case SandBoxParamsData.XGTestChannelId:
                    adapter = new XgtestAdapter();
                    break;
                default:
                    // Unknown ids are not cached, so each call with one runs the switch again and
                    // returns null.
                    return null;
            }
            m_Adapters[key] = adapter;
            return adapter;
        }
    }
}
