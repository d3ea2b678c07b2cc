/*
 * Serializable holder for one rect value, named as the payload of a video-rect-changed message.
 */
using System;

namespace Vuplex.WebView.Internal {

    [Serializable]
    [Il2CppDummyDll.Token(Token = "0x2000551")]
    internal class VideoRectChangedMessageValue {

        [Il2CppDummyDll.Token(Token = "0x4001594")]
        [Il2CppDummyDll.FieldOffset(Offset = "0x10")]
        public SerializableRect rect;
    }
}
