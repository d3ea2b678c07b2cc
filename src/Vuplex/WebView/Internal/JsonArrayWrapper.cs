/*
 * Generic serializable holder that puts an array of T under a single Items field.
 */
using System;

namespace Vuplex.WebView.Internal {

    [Serializable]
    [Il2CppDummyDll.Token(Token = "0x2000549")]
    public class JsonArrayWrapper<T> {

        [Il2CppDummyDll.Token(Token = "0x4001588")]
        [Il2CppDummyDll.FieldOffset(Offset = "0x0")]
        public T[] Items;
    }
}
