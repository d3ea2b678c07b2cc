/*
 * Holds one compile-time integer constant, 1300, named as a pixels-per-unit scale.
 */
namespace Vuplex.WebView.Internal {

    [Il2CppDummyDll.Token(Token = "0x2000542")]
    internal class Config {

        [Il2CppDummyDll.Token(Token = "0x4001575")]
        public const int NumberOfPixelsPerUnityUnit = 1300;
    }

}
