/*
 * Holds the string keys for localized terms as compile-time constants, so callers can write
 * ScriptTerms.Ok instead of repeating the literal. Each top-level key equals its own identifier.
 * Every key in the nested UpdateModule class starts with "UpdateModule/", so that prefix and the
 * class name must stay in step. Const values are copied into calling code when it compiles, so a
 * changed value reaches callers only after they are rebuilt.
 */
using Il2CppDummyDll;

namespace I2.Loc;

/// <summary>
/// The class is static and holds only constants, so it is never instantiated and has no state to
/// set up.
/// </summary>
[Token(Token = "0x2000614")]
public static class ScriptTerms
{
    [Token(Token = "0x40019CB")]
    public const string Cancel = "Cancel";

    [Token(Token = "0x40019CC")]
    public const string Ok = "Ok";

    [Token(Token = "0x40019CD")]
    public const string QuitGame = "QuitGame";

    [Token(Token = "0x40019CE")]
    public const string AppVersion = "AppVersion";

    [Token(Token = "0x40019CF")]
    public const string AskQuitGame = "AskQuitGame";

    [Token(Token = "0x40019D0")]
    public const string LoadingResource = "LoadingResource";

    [Token(Token = "0x40019D1")]
    public const string ResLoadComplete = "ResLoadComplete";

    [Token(Token = "0x40019D2")]
    public const string UnableConnectServer = "UnableConnectServer";

    /// <summary>
    /// The five NPC_FLYCHAR_ keys use their upper-case identifier unchanged as the value, unlike
    /// the mixed-case keys above.
    /// </summary>
    [Token(Token = "0x40019D3")]
    public const string NPC_FLYCHAR_ADD_EXP = "NPC_FLYCHAR_ADD_EXP";

    [Token(Token = "0x40019D4")]
    public const string NPC_FLYCHAR_CLEAR = "NPC_FLYCHAR_CLEAR";

    [Token(Token = "0x40019D5")]
    public const string NPC_FLYCHAR_MISS = "NPC_FLYCHAR_MISS";

    [Token(Token = "0x40019D6")]
    public const string NPC_FLYCHAR_JINGHUO = "NPC_FLYCHAR_JINGHUO";

    [Token(Token = "0x40019D7")]
    public const string NPC_FLYCHAR_RESIST = "NPC_FLYCHAR_RESIST";

    [Token(Token = "0x40019D8")]
    public const string Retry = "Retry";

    [Token(Token = "0x40019D9")]
    public const string TongName = "TongName";

    [Token(Token = "0x40019DA")]
    public const string KinName = "KinName";

    /// <summary>
    /// The value matches the identifier DownloadLated character for character. Changing only one
    /// side breaks the name-equals-value pattern the other top-level keys follow.
    /// </summary>
    [Token(Token = "0x40019DB")]
    public const string DownloadLated = "DownloadLated";

    /// <summary>
    /// Keys here form a slash-separated path. For example, FetchFailed gives
    /// "UpdateModule/FetchFailed": the nested class name, then "/", then the identifier.
    /// </summary>
    [Token(Token = "0x2000615")]
    public static class UpdateModule
    {
        [Token(Token = "0x40019DC")]
        public const string FetchFailed = "UpdateModule/FetchFailed";

        [Token(Token = "0x40019DD")]
        public const string UpdateListNotFound = "UpdateModule/UpdateListNotFound";

        [Token(Token = "0x40019DE")]
        public const string AppVersionLow = "UpdateModule/AppVersionLow";

        [Token(Token = "0x40019DF")]
        public const string UpdateFailed = "UpdateModule/UpdateFailed";

        [Token(Token = "0x40019E0")]
        public const string ContinueDownload = "UpdateModule/ContinueDownload";

        [Token(Token = "0x40019E1")]
        public const string DownloadApp = "UpdateModule/DownloadApp";

        [Token(Token = "0x40019E2")]
        public const string DownloadFailed = "UpdateModule/DownloadFailed";

        [Token(Token = "0x40019E3")]
        public const string DownloadProgress = "UpdateModule/DownloadProgress";

        [Token(Token = "0x40019E4")]
        public const string DownloadSuggestion = "UpdateModule/DownloadSuggestion";

        [Token(Token = "0x40019E5")]
        public const string StartDiskSpaceSmall = "UpdateModule/StartDiskSpaceSmall";

        [Token(Token = "0x40019E6")]
        public const string DownloadDiskSpaceSmall = "UpdateModule/DownloadDiskSpaceSmall";

        [Token(Token = "0x40019E7")]
        public const string AppNewVersion = "UpdateModule/AppNewVersion";

        [Token(Token = "0x40019E8")]
        public const string DlcDownloadInfo = "UpdateModule/DlcDownloadInfo";

        [Token(Token = "0x40019E9")]
        public const string DlcDownloadConfirm = "UpdateModule/DlcDownloadConfirm";

        /// <summary>
        /// Both 4G keys follow the same prefix rule and give "UpdateModule/DownloadConfirm4G" and
        /// "UpdateModule/DownloadSuggestion4G".
        /// </summary>
        [Token(Token = "0x40019EA")]
        public const string DownloadConfirm4G = "UpdateModule/DownloadConfirm4G";

        [Token(Token = "0x40019EB")]
        public const string DownloadSuggestion4G = "UpdateModule/DownloadSuggestion4G";
    }
}
