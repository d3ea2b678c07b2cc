/*
 * Defines the value types a web view exchanges with its callers. Enums select popup handling and
 * name progress stages, termination kinds, mouse buttons and plugin kinds. EventArgs payloads
 * carry a URL, a progress value, a dialog message or a termination kind to event handlers, and
 * WebViewOptions groups settings. Nothing here has behaviour; every type is plain fields. Most
 * event payload fields are readonly, so handlers can read them but not change them, while
 * UrlAction and UrlChangedEventArgs keep writable fields.
 */
using System;

namespace Vuplex.WebView {

    /// <summary>
    /// Each member has an explicit number, so reordering members leaves each name's value
    /// unchanged; casting an int outside 0 to 2 still compiles and yields an unnamed value.
    /// </summary>
    [Il2CppDummyDll.Token(Token = "0x2000521")]
    public enum PopupMode {

        [Il2CppDummyDll.Token(Token = "0x4001522")] LoadInOriginalWebView = 0,
        [Il2CppDummyDll.Token(Token = "0x4001523")] LoadInNewWebView = 1,
        [Il2CppDummyDll.Token(Token = "0x4001524")] NotifyWithoutLoading = 2,
    }

    /// <summary>
    /// Both fields are readonly, so they can only be set while the object is being built, and a
    /// handler receives the URL and the web view together.
    /// </summary>
    [Il2CppDummyDll.Token(Token = "0x2000522")]
    public class PopupRequestedEventArgs : EventArgs {

        [Il2CppDummyDll.Token(Token = "0x4001525")]
        [Il2CppDummyDll.FieldOffset(Offset = "0x10")]
        public readonly string Url;

        [Il2CppDummyDll.Token(Token = "0x4001526")]
        [Il2CppDummyDll.FieldOffset(Offset = "0x18")]
        public readonly IWebView WebView;
    }

    /// <summary>
    /// A float progress is paired with a ProgressChangeType, so one event kind covers start,
    /// update, finish and failure, told apart by Type.
    /// </summary>
    [Il2CppDummyDll.Token(Token = "0x2000523")]
    public class ProgressChangedEventArgs : EventArgs {

        [Il2CppDummyDll.Token(Token = "0x4001527")]
        [Il2CppDummyDll.FieldOffset(Offset = "0x10")]
        public readonly float Progress;

        [Il2CppDummyDll.Token(Token = "0x4001528")]
        [Il2CppDummyDll.FieldOffset(Offset = "0x14")]
        public readonly ProgressChangeType Type;
    }

    [Il2CppDummyDll.Token(Token = "0x2000524")]
    public enum ProgressChangeType {

        [Il2CppDummyDll.Token(Token = "0x400152A")] Started = 0,
        [Il2CppDummyDll.Token(Token = "0x400152B")] Finished = 1,
        [Il2CppDummyDll.Token(Token = "0x400152C")] Failed = 2,
        [Il2CppDummyDll.Token(Token = "0x400152D")] Updated = 3,
    }

    /// <summary>
    /// Continue is a parameterless delegate held beside the message; invoking it runs whatever
    /// action the sender supplied, and leaving it uncalled runs nothing.
    /// </summary>
    [Il2CppDummyDll.Token(Token = "0x2000525")]
    public class ScriptDialogEventArgs : EventArgs {

        [Il2CppDummyDll.Token(Token = "0x400152E")]
        [Il2CppDummyDll.FieldOffset(Offset = "0x10")]
        public readonly string Message;

        [Il2CppDummyDll.Token(Token = "0x400152F")]
        [Il2CppDummyDll.FieldOffset(Offset = "0x18")]
        public readonly Action Continue;
    }

    /// <summary>
    /// Same shape as the non-generic form, but Continue takes a T, so the handler passes a value
    /// back to the sender when it invokes it.
    /// </summary>
    [Il2CppDummyDll.Token(Token = "0x2000526")]
    public class ScriptDialogEventArgs<T> : EventArgs {

        [Il2CppDummyDll.Token(Token = "0x4001530")]
        [Il2CppDummyDll.FieldOffset(Offset = "0x0")]
        public readonly string Message;

        [Il2CppDummyDll.Token(Token = "0x4001531")]
        [Il2CppDummyDll.FieldOffset(Offset = "0x0")]
        public readonly Action<T> Continue;
    }

    [Il2CppDummyDll.Token(Token = "0x200052A")]
    public class TerminatedEventArgs : EventArgs {

        [Il2CppDummyDll.Token(Token = "0x4001535")]
        [Il2CppDummyDll.FieldOffset(Offset = "0x10")]
        public readonly TerminationType Type;
    }

    [Il2CppDummyDll.Token(Token = "0x200052B")]
    public enum TerminationType {

        [Il2CppDummyDll.Token(Token = "0x4001537")] Crashed = 0,
        [Il2CppDummyDll.Token(Token = "0x4001538")] Killed = 1,
    }

    /// <summary>
    /// Serializable with public writable fields, unlike the readonly event payloads, so code or a
    /// serializer can fill Url, Title and Type directly.
    /// </summary>
    [Serializable]
    [Il2CppDummyDll.Token(Token = "0x200052C")]
    public class UrlAction {

        [Il2CppDummyDll.Token(Token = "0x4001539")]
        [Il2CppDummyDll.FieldOffset(Offset = "0x10")]
        public string Url;

        [Il2CppDummyDll.Token(Token = "0x400153A")]
        [Il2CppDummyDll.FieldOffset(Offset = "0x18")]
        public string Title;

        [Il2CppDummyDll.Token(Token = "0x400153B")]
        [Il2CppDummyDll.FieldOffset(Offset = "0x20")]
        public string Type;
    }

    [Il2CppDummyDll.Token(Token = "0x200052E")]
    public class UrlChangedEventArgs : EventArgs {

        [Il2CppDummyDll.Token(Token = "0x4001540")]
        [Il2CppDummyDll.FieldOffset(Offset = "0x10")]
        public string Url;

        /// <summary>
        /// Obsolete with error set to true, so any source that reads or writes Title fails to
        /// compile rather than only warning.
        /// </summary>
        [Obsolete("UrlChangedEventArgs.Title has been removed. Please use IWebView.Title or IWebView.TitleChanged instead.", true)]
        [Il2CppDummyDll.Token(Token = "0x4001541")]
        [Il2CppDummyDll.FieldOffset(Offset = "0x18")]
        public string Title;

        [Il2CppDummyDll.Token(Token = "0x4001542")]
        [Il2CppDummyDll.FieldOffset(Offset = "0x20")]
        public string Type;
    }

    [Il2CppDummyDll.Token(Token = "0x200051E")]
    public enum MouseButton {

        [Il2CppDummyDll.Token(Token = "0x4001519")] Left = 0,
        [Il2CppDummyDll.Token(Token = "0x400151A")] Right = 1,
        [Il2CppDummyDll.Token(Token = "0x400151B")] Middle = 2,
    }

    [Il2CppDummyDll.Token(Token = "0x2000531")]
    public enum WebPluginType {

        [Il2CppDummyDll.Token(Token = "0x400154E")] Android = 0,
        [Il2CppDummyDll.Token(Token = "0x400154F")] AndroidGecko = 1,
        [Il2CppDummyDll.Token(Token = "0x4001550")] iOS = 2,
        [Il2CppDummyDll.Token(Token = "0x4001551")] Mac = 3,
        [Il2CppDummyDll.Token(Token = "0x4001552")] Mock = 4,
        [Il2CppDummyDll.Token(Token = "0x4001553")] Windows = 5,
        [Il2CppDummyDll.Token(Token = "0x4001554")] UniversalWindowsPlatform = 6,
    }

    /// <summary>
    /// As a struct, default(WebViewOptions) has both flags false and preferredPlugins null, so code
    /// reading the array has to allow for null.
    /// </summary>
    [Il2CppDummyDll.Token(Token = "0x2000532")]
    public struct WebViewOptions {

        [Il2CppDummyDll.Token(Token = "0x4001555")]
        [Il2CppDummyDll.FieldOffset(Offset = "0x0")]
        public bool clickWithoutStealingFocus;

        [Il2CppDummyDll.Token(Token = "0x4001556")]
        [Il2CppDummyDll.FieldOffset(Offset = "0x1")]
        public bool disableVideo;

        [Il2CppDummyDll.Token(Token = "0x4001557")]
        [Il2CppDummyDll.FieldOffset(Offset = "0x8")]
        public WebPluginType[] preferredPlugins;
    }

}
