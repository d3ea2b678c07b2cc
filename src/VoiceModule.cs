using System;
using System.Collections;
using GME;
using GPMSDK;
using UnityEngine;
using GmeException;
using Object = System.Object;
using Random = System.Random;

/// <summary>
/// Exposed to Lua; every public member is static, so the state below is shared by all scene
/// instances.
/// </summary>
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class VoiceModule : MonoBehaviour
{
    /// <summary>
    /// Static fields outlive any one instance and persist until the domain is reloaded.
    /// </summary>
    private static bool _Inited = false;
    private static string _AppID;
    private static String _OpenID;
    private static String _AuthKey;
    public static string curClickFile;
    public static IEnumerator Init()
    {
        return null;
    }

    private void Update()
    {
    }

    private void OnDestroy()
    {
       
    }

    private void OnApplicationPause(bool pauseStatus)
    {
    }

    public static void InitVoice(string sdkAppId, string openID, string authKey)
    {
    }

    public static void Uninit()
    {
    }

    public static void EnterRoom(string roomId, int roomType, string openId)
    {
    }

    public static void ExitRoom()
    {
    }

    /// <summary>
    /// Takes the GME room-type enum, whereas EnterRoom takes the room type as a plain int.
    /// </summary>
    public static void ChangeRoomType(ITMGRoomType roomType)
    {
    }

    /// <summary>
    /// GME completion callbacks put the result code first.
    /// </summary>
    private static void OnEnterRoomComplete(int err, string errInfo)
    {
    }

    private static void OnExitRoomComplete()
    {
    }

    public static void EnableMic(bool isEnabled)
    {
    }

    public static void EnableSpeaker(bool isEnabled)
    {
    }

    public static bool IsInRoom()
    {
        return default;
    }

    public static void StartRecording(string filePath)
    {
    }

    public static void StopRecording()
    {
    }

    public static void CancelRecording()
    {
    }
    
    public static void UploadRecordedFile(string filePath)
    {
    }

    public static void SpeechToText(string fileId, string speechLanguage, string translateLanguage)
    {
    }
    
    private static void OnRecordFileComplete(int code, string filePath)
    {
    }

    private static void OnUploadFileComplete(int code, string filePath, string fileId)
    {
    }

    private static void OnSpeechToTextComplete(int code, string fileId, string result)
    {
    }
    
    public static void DownloadRecordedFile(string fileId, string filePath)
    {
    }

    /// <summary>
    /// Looks a clip up by local file path; GetVoiceDurationByFileId takes an uploaded file id
    /// instead.
    /// </summary>
    public static int GetVoiceDuration(string filePath)
    {
        return default;
    }
    public static int GetVoiceDurationByFileId(string fileId)
    {
        return default;
    }

    public static string GetCurDateTime()
    {
        return null;
    }

    public static bool ReNameLocalVoiceFile(string srcUrl, string descUrl)
    {
        return default;
    }

    public static string GetLocalVoiceFile(string url)
    {
        return null;
    }

    public static void PlayVoice(string fileId)
    {
    }

    private static void OnDownloadFileComplete(int code, string filePath, string fileId)
    {
    }

    private static void OnPlayFileComplete(int code, string filepath)
    {
    }
    
    public static int GetOfflineMicLevel()
    {
        return default;
    }

    public static int SetOfflineMicVolume(int vol)
    {
        return default;
    }
    
    public static int GetOfflineMicVolume()
    {
        return default;
    }

    public static int GetOfflineSpeakerLevel()
    {
        return default;
    }
    public static int SetOfflineSpeakerVolume(int vol)
    {
        return default;
    }
    
    public static void JumpToPermissionSettingApp()
    {
        
    }

    /// <summary>
    /// VoiceRecoder appends a file name directly to this value, so it has to end with a path
    /// separator.
    /// </summary>
    public static string GetVoiceTmpFileRoot()
    {
        return null;
    }
    
}
