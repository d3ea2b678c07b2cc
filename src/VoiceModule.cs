/*
 * Exposes a voice chat and voice message SDK to the Lua scripts through static methods, and sends
 * results back by calling named Lua functions on Root.rootLua. InitVoice must succeed first: it
 * sets the shared _Inited flag that the room, recording, upload, download and play requests check,
 * and until then they either return quietly or report ErrorCode.NotInited through the same
 * handlers the engine's events use. A recording goes StartRecording, then StopRecording, then the
 * record event uploads the clip and renames it to its file id's local name before Lua hears of it.
 * PlayVoice plays a cached file or downloads it first, with curClickFile naming the one message
 * that should play.
 */
using System;
using System.Collections;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using GME;
using GPMSDK;
using UnityEngine;
using GmeException;
using Object = System.Object;
using Random = System.Random;

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class VoiceModule : MonoBehaviour
{
    /// <summary>
    /// Set only after the engine has initialised and its events are hooked; cleared by Uninit,
    /// which lets InitVoice run again.
    /// </summary>
    private static bool _Inited = false;
    /// <summary>
    /// Kept so EnterRoom can build each room's auth buffer without the caller passing the app id
    /// and key again.
    /// </summary>
    private static string _AppID;
    private static String _OpenID;
    private static String _AuthKey;
    /// <summary>
    /// Id of the message last asked to play; a finished download plays only if it still matches,
    /// and OnPlayFileComplete clears it.
    /// </summary>
    public static string curClickFile;
    public static IEnumerator Init()
    {
        // Rides on GameClient's object, which outlives scene loads, so Update ticks the voice SDK every frame.
        GameClient._Instance.gameObject.AddComponent<VoiceModule>();
        return null;
    }

    private void Update()
    {
        if (_Inited)
            VoiceEngine.Instance.Poll();
    }

    private void OnDestroy()
    {
        // Destroying the component shuts the SDK down, so the engine isn't left initialised with
        // nothing polling it.
        Uninit();
    }

    private void OnApplicationPause(bool pauseStatus)
    {
    }

    public static void InitVoice(string sdkAppId, string openID, string authKey)
    {
        if (_Inited)
            return;
        // The credentials are stored even when Init fails; _Inited stays false then, so a later
        // call tries again.
        _AppID = sdkAppId;
        _OpenID = openID;
        _AuthKey = authKey;
        VoiceEngine engine = VoiceEngine.Instance;
        int ret = engine.Init(sdkAppId, openID);
        if (ret != ErrorCode.OK)
        {
            Debug.LogError("VoiceModule: init failed, " + ret);
            return;
        }
        // Handlers are hooked only after a successful Init and _Inited is set last, so no guarded
        // request goes out before its completion event has a listener.
        engine.EnterRoomComplete += OnEnterRoomComplete;
        engine.ExitRoomComplete += OnExitRoomComplete;
        engine.RecordFileComplete += OnRecordFileComplete;
        engine.UploadFileComplete += OnUploadFileComplete;
        engine.DownloadFileComplete += OnDownloadFileComplete;
        engine.PlayFileComplete += OnPlayFileComplete;
        _Inited = true;
    }

    public static void Uninit()
    {
        if (!_Inited)
            return;
        // The flag drops before the engine uninitialises, so Update stops polling it.
        _Inited = false;
        VoiceEngine.Instance.Uninit();
    }

    public static void EnterRoom(string roomId, int roomType, string openId)
    {
        if (!_Inited)
            return;
        // The buffer uses the app id and key stored at init with this call's openId, not the one
        // given to InitVoice.
        byte[] authBuffer = VoiceEngine.GenAuthBuffer(_AppID, roomId, openId, _AuthKey);
        // roomType arrives as a plain int from Lua and is cast to the engine's room type enum.
        int ret = VoiceEngine.Instance.EnterRoom(roomId, (ITMGRoomType)roomType, authBuffer);
        // A refused request gets the same OnVoiceEnterRoom callback as a failed entry; when not
        // initialised, nothing is reported at all.
        if (ret != ErrorCode.OK)
            OnEnterRoomComplete(ret, "enter room " + roomId + " refused");
    }

    public static void ExitRoom()
    {
        if (_Inited)
            VoiceEngine.Instance.ExitRoom();
    }

    public static void ChangeRoomType(ITMGRoomType roomType)
    {
        if (_Inited)
            VoiceEngine.Instance.ChangeRoomType(roomType);
    }

    private static void OnEnterRoomComplete(int err, string errInfo)
    {
        LuaModule.CallLuaFun(Root.rootLua, "OnVoiceEnterRoom", err, errInfo);
    }

    private static void OnExitRoomComplete()
    {
        LuaModule.CallLuaFun(Root.rootLua, "OnVoiceExitRoom");
    }

    public static void EnableMic(bool isEnabled)
    {
        if (_Inited)
            VoiceEngine.Instance.EnableMic(isEnabled);
    }

    public static void EnableSpeaker(bool isEnabled)
    {
        if (_Inited)
            VoiceEngine.Instance.EnableSpeaker(isEnabled);
    }

    public static bool IsInRoom()
    {
        return _Inited && VoiceEngine.Instance.IsRoomEntered;
    }

    public static void StartRecording(string filePath)
    {
        // A refused start is only logged; Lua gets no callback for it.
        int ret = _Inited ? VoiceEngine.Instance.StartRecording(filePath) : ErrorCode.NotInited;
        if (ret != ErrorCode.OK)
            Debug.LogError("VoiceModule: recording not started, " + ret);
    }

    public static void StopRecording()
    {
        int ret = _Inited ? VoiceEngine.Instance.StopRecording() : ErrorCode.NotInited;
        // A failed stop goes through the record handler with no file, which reaches Lua as an
        // OnVoiceUploaded with that code, a null file id and duration 0.
        if (ret != ErrorCode.OK)
            OnRecordFileComplete(ret, null);
    }

    public static void CancelRecording()
    {
        if (_Inited)
            VoiceEngine.Instance.CancelRecording();
    }
    
    public static void UploadRecordedFile(string filePath)
    {
        int ret = _Inited ? VoiceEngine.Instance.UploadFile(filePath) : ErrorCode.NotInited;
        if (ret != ErrorCode.OK)
            OnUploadFileComplete(ret, filePath, null);
    }

    public static void SpeechToText(string fileId, string speechLanguage, string translateLanguage)
    {
        int ret = _Inited ? VoiceEngine.Instance.SpeechToText(fileId, speechLanguage, translateLanguage) : ErrorCode.NotInited;
        // A refused request answers through OnSpeechToTextComplete with a null result.
        if (ret != ErrorCode.OK)
            OnSpeechToTextComplete(ret, fileId, null);
    }
    
    private static void OnRecordFileComplete(int code, string filePath)
    {
        // A recorded clip is sent at once: uploaded, then handed to the scripts by its file id.
        if (code == ErrorCode.OK)
            UploadRecordedFile(filePath);
        else
            OnUploadFileComplete(code, filePath, null);
    }

    private static void OnUploadFileComplete(int code, string filePath, string fileId)
    {
        // Stays 0 when the upload failed or the rename didn't happen.
        int duration = 0;
        if (code == ErrorCode.OK)
        {
            // Kept under the file id's local name, so playing it back needs no download.
            string localFile = GetLocalVoiceFile(fileId);
            // A clip recorded as VoiceTmp/<milliseconds>.ext whose upload returns id X is moved to
            // VoiceTmp/<MD5 of X>.ext, the same path PlayVoice looks for.
            if (ReNameLocalVoiceFile(filePath, localFile))
                duration = GetVoiceDuration(localFile);
        }
        LuaModule.CallLuaFun(Root.rootLua, "OnVoiceUploaded", code, fileId, duration);
    }

    private static void OnSpeechToTextComplete(int code, string fileId, string result)
    {
        LuaModule.CallLuaFun(Root.rootLua, "OnVoiceSpeechToText", code, fileId, result);
    }
    
    public static void DownloadRecordedFile(string fileId, string filePath)
    {
        int ret = _Inited ? VoiceEngine.Instance.DownloadFile(fileId, filePath) : ErrorCode.NotInited;
        if (ret != ErrorCode.OK)
            OnDownloadFileComplete(ret, filePath, fileId);
    }

    public static int GetVoiceDuration(string filePath)
    {
        return VoiceEngine.Instance.GetFileDuration(filePath);
    }
    public static int GetVoiceDurationByFileId(string fileId)
    {
        return GetVoiceDuration(GetLocalVoiceFile(fileId));
    }

    /// <summary>
    /// Fourteen digits, year first, in local time.
    /// </summary>
    public static string GetCurDateTime()
    {
        return DateTime.Now.ToString("yyyyMMddHHmmss");
    }

    public static bool ReNameLocalVoiceFile(string srcUrl, string descUrl)
    {
        // A missing source, including a null path, gives false rather than an exception.
        if (!File.Exists(srcUrl))
            return false;
        try
        {
            // Overwrite is on, so an older copy under the same name is replaced; only IOException
            // becomes false, other exceptions reach the caller.
            File.Move(srcUrl, descUrl, true);
            return true;
        }
        catch (IOException e)
        {
            Debug.LogError("VoiceModule: " + e.Message);
            return false;
        }
    }

    public static string GetLocalVoiceFile(string url)
    {
        // A file id may hold characters a file name can't, so the local name is its hash.
        string name = Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(url)));
        // The hex digest is always 32 characters, and the same id always maps to the same name,
        // which is what lets PlayVoice find a cached clip.
        return GetVoiceTmpFileRoot() + name + "." + CommandConsts.FILE_EXT_SILK;
    }

    public static void PlayVoice(string fileId)
    {
        // Set before the lookup so the download handler can tell whether this message is still the
        // one wanted.
        curClickFile = fileId;
        string localFile = GetLocalVoiceFile(fileId);
        // A cached file plays at once; otherwise it downloads straight to the cached name and the
        // download handler plays it.
        if (File.Exists(localFile))
            PlayLocalFile(localFile);
        else
            DownloadRecordedFile(fileId, localFile);
    }

    private static void PlayLocalFile(string filePath)
    {
        int ret = _Inited ? VoiceEngine.Instance.PlayFile(filePath) : ErrorCode.NotInited;
        if (ret != ErrorCode.OK)
            OnPlayFileComplete(ret, filePath);
    }

    private static void OnDownloadFileComplete(int code, string filePath, string fileId)
    {
        // A failed download is reported as a failed play; a good one plays only if no other
        // message was clicked meanwhile, otherwise the file just stays cached.
        if (code != ErrorCode.OK)
            OnPlayFileComplete(code, filePath);
        else if (fileId == curClickFile)
            PlayLocalFile(filePath);
    }

    private static void OnPlayFileComplete(int code, string filepath)
    {
        // The reported id is the current click, not taken from filepath, and clearing it stops a
        // later download of the old id from starting playback.
        string fileId = curClickFile;
        curClickFile = null;
        LuaModule.CallLuaFun(Root.rootLua, "OnVoicePlayComplete", code, fileId);
    }
    
    /// <summary>
    /// These level and volume calls reach the engine without checking _Inited, and the setters
    /// always return OK.
    /// </summary>
    public static int GetOfflineMicLevel()
    {
        return VoiceEngine.Instance.MicLevel;
    }

    public static int SetOfflineMicVolume(int vol)
    {
        VoiceEngine.Instance.MicVolume = vol;
        return ErrorCode.OK;
    }
    
    public static int GetOfflineMicVolume()
    {
        return VoiceEngine.Instance.MicVolume;
    }

    public static int GetOfflineSpeakerLevel()
    {
        return VoiceEngine.Instance.SpeakerLevel;
    }
    public static int SetOfflineSpeakerVolume(int vol)
    {
        VoiceEngine.Instance.SpeakerVolume = vol;
        return ErrorCode.OK;
    }
    
    public static void JumpToPermissionSettingApp()
    {
        // Only the mobile builds have a permission settings app to open.
    }

    public static string GetVoiceTmpFileRoot()
    {
        // CreateDirectory does nothing when the folder exists; the trailing separator lets callers
        // append a file name directly.
        string root = Path.Combine(Application.persistentDataPath, "VoiceTmp");
        Directory.CreateDirectory(root);
        return root + Path.DirectorySeparatorChar;
    }
    
}
