/*
 * Declares the integer codes and callback signatures used to exchange results and events with a
 * native voice library. Most enums either carry explicit values or rely on implicit numbering from
 * zero, and each value has to stay equal to the number that crosses the native boundary. The
 * delegates are marked Cdecl so they can be marshaled to native code as function pointers. A
 * delegate handed to native code must stay referenced for as long as native code may call it, or
 * the garbage collector can reclaim it. TMGAudioDeviceInfo holds an ID and a name for one audio
 * device.
 */
using System;

namespace GME
{
    /// <summary>
    /// The two members take the implicit values 0 and 1, so reordering them changes the code sent
    /// or read.
    /// </summary>
    public enum ITMGRecordingType
    {
        ITMG_AUDIO_RECORDING_SELF,       //自研
        ITMG_AUDIO_RECORDING_KTV         //KTV
    }
    /* 混音模式
  */
    public enum ITMGRangeAudioMode
    {
        /// <summary>
        /// WORLD is 0 and TEAM is 1 by implicit numbering.
        /// </summary>
        ITMG_RANGE_AUDIO_MODE_WORLD,       // 大世界
        ITMG_RANGE_AUDIO_MODE_TEAM         // 混音长队
    }

    /* 房间类型，audio v2.2新增
  */
    public enum ITMGRoomType
    {
        /// <summary>
        /// Numbering starts at 1, so STANDARD is 2 and HIGHQUALITY is 3, and default(ITMGRoomType),
        /// which is 0, is not a named member.
        /// </summary>
        ITMG_ROOM_TYPE_FLUENCY = 1,        // 流畅房
        ITMG_ROOM_TYPE_STANDARD,           // 标准房
        ITMG_ROOM_TYPE_HIGHQUALITY         // 高清房
    }

    /**
     * @brief    用户的年龄段
     */
    public enum ITMG_USER_AGE_DETECTED_RESULT
    {
        /// <summary>
        /// The values run from 730000 to 730004 in a single block: the first three are successful
        /// age results and the last two are failures.
        /// </summary>
        AV_ERR_AGE_DETECTED_SUCCESS_USER_CHILD = 730000,               /// 0 - 8岁为幼童
        AV_ERR_AGE_DETECTED_SUCCESS_USER_ADULT = 730001,               /// 成年为18-70岁
        AV_ERR_AGE_DETECTED_SUCCESS_USER_TEENAGER = 730002,          /// 小孩为9-17岁，71-80岁的老人
        AV_ERR_AGE_DETECTED_INTERNAL_ERROR = 730003,                  /// 内部未知错误
        AV_ERR_AGE_DETECTED_USER_SILENCE = 730004,                       /// 用户没有声音输入，或是低于内部阈值
    }

    /// <summary>
    /// The values are not contiguous and must match the numbers the native side raises, so a switch
    /// over them cannot assume a range.
    /// </summary>
    public enum ITMG_MAIN_EVENT_TYPE
    {
        ITMG_MAIN_EVENT_TYPE_NUMBER_OF_USERS_UPDATE = 7,				//!< 进房成员数目更新
        ITMG_MAIN_EVENT_TYPE_NUMBER_OF_AUDIOSTREAMS_UPDATE = 8,		    //!< 进房成员中音频开启成员数目更新
        ITMG_MAIN_EVENT_TYPE_SWITCH_ROOM = 13,
        /// <summary>
        /// 0x400 + 67 is 1024 + 67, which is 1091. The following members in this group are 1092,
        /// 1093 and 1096.
        /// </summary>
        ITMG_MAIN_EVENT_TYPE_SERVER_AUDIO_ROUTE_EVENT = 0x400 + 67,	//!< 接收到服务器音频路由通知
        ITMG_MAIN_EVENT_TYPE_CUSTOMDATA_UPDATE = 0x400 + 68,			//!< 服务器自定义数据更新
        ITMG_MAIN_EVENT_TYPE_REALTIME_ASR = 0x400 + 69,				//!< 实时ASR
        ITMG_MAIN_EVENT_TYPE_AGE_DETECTED = 0x400 + 72,				//! 音频年龄段检测结果，进房音频后将自动触发
        /// <summary>
        /// This member shares its name with the enum declared below, whose members give the kind of
        /// room management operation.
        /// </summary>
        ITMG_MAIN_EVNET_TYPE_ROOM_MANAGEMENT_OPERATOR = 6000,			//!< 房间管理操作回包

        // 自定义变更teamid对应的通知
        ITMG_MAIN_EVENT_TYPE_CHANGETEAMID = 0x400 + 71,
        /// <summary>
        /// Reconnect start and success are 11 and 12, which sit between SWITCH_ROOM (13) and the
        /// member-count events (7 and 8). CHANGETEAMID above is 0x400 + 71, which is 1095.
        /// </summary>
        ITMG_MAIN_EVENT_TYPE_RECONNECT_START = 11,
        ITMG_MAIN_EVENT_TYPE_RECONNECT_SUCCESS = 12
    }

    /// <summary>
    /// After the explicit 0, the members count up by one each, so MIC_OP is 4 and the last member,
    /// FOBIN_OP, is 8.
    /// </summary>
    public enum ITMG_MAIN_EVNET_TYPE_ROOM_MANAGEMENT_OPERATOR
    {
        ITMG_ROOM_MANAGEMENT_CAPTURE_OP = 0,	//!< 测试采集，返回值回调到AVCallback
        ITMG_ROOM_MANAGEMENT_PLAY_OP,			//!< 测试播放，返回值回调到AVCallback
        ITMG_ROOM_MANAGEMENT_AUDIO_SEND_OP,		//!< 音频发送开关，返回值回调到AVCallback
        ITMG_ROOM_MANAGEMENT_AUDIO_REC_OP,		//!< 音频接收开关，返回值回调到AVCallback
        ITMG_ROOM_MANAGEMENT_MIC_OP,			//!< 麦克风开关，返回值回调到AVCallback
        ITMG_ROOM_MANAGEMENT_SPEAKER_OP,		//!< 扬声器开关，返回值回调到AVCallback
        ITMG_ROOM_MANAGEMENT_GET_MIC_STATE,		//!< 获取麦克风开关状态
        ITMG_ROOM_MANAGEMENT_GET_SPEAKER_STATE,	//!< 获取扬声器开关状态
        ITMG_ROOM_MANAGERMENT_FOBIN_OP			//!< 禁用开关，返回值回调到AVCallback
    }


    /// <summary>
    /// The values run from 0 to 3, with 0 meaning granted. The semicolon after the closing brace is
    /// allowed in C# and has no effect.
    /// </summary>
    public enum ITMG_RECORD_PERMISSION
    {
        ITMG_PERMISSION_GRANTED = 0,
        ITMG_PERMISSION_Denied = 1,
        ITMG_PERMISSION_NotDetermined = 2,
        ITMG_PERMISSION_ERROR = 3
    };

    /// <summary>
    /// Only 0 means the microphone is available. The codes from 1 to 5 each name a different reason
    /// it is not.
    /// </summary>
    public enum ITMG_CHECK_MIC_STATUS
    {
        ITMG_CHECK_MIC_STATUS_MIC_AVAILABLE = 0,
        ITMG_CHECK_MIC_STATUS_ERROR_FUNC = 1,
        ITMG_CHECK_MIC_STATUS_NO_GRANTED = 2,
        ITMG_CHECK_MIC_STATUS_INVALID_MIC = 3,
        ITMG_CHECK_MIC_STATUS_JNI_ERROR = 4,
        ITMG_CHECK_MIC_STATUS_NOT_INIT = 5
    }

    /// <summary>
    /// This enum has one sub-event code, 0.
    /// </summary>
    public enum ITMG_CUSTOMDATA_SUB_EVENT
    {
        ITMG_CUSTOMDATA_AV_SUB_EVENT_UPDATE = 0
    }

    /// <summary>
    /// The send and receive route enums use the same numbering from 0 to 4, and 0 means the query
    /// failed in both. An int can only be read correctly once it is known which direction it
    /// describes.
    /// </summary>
    public enum ITMG_SERVER_AUDIO_ROUTE_SEND_TYPE
    {
        AUDIO_ROUTE_SEND_INQUIRE_ERROR = 0,
        AUDIO_ROUTE_NOT_SEND_TO_ANYONE = 1,
        AUDIO_ROUTE_SEND_TO_ALL = 2,
        AUDIO_ROUTE_SEND_BLACK_LIST = 3,
        AUDIO_ROUTE_SEND_WHITE_LIST = 4
    }

    /// <summary>
    /// The numbering matches the send enum value for value: nobody, all, black list and white list
    /// are 1 to 4.
    /// </summary>
    public enum ITMG_SERVER_AUDIO_ROUTE_RECV_TYPE
    {
        AUDIO_ROUTE_RECV_INQUIRE_ERROR = 0,
        AUDIO_ROUTE_NOT_RECV_FROM_ANYONE = 1,
        AUDIO_ROUTE_RECV_FROM_ALL = 2,
        AUDIO_ROUTE_RECV_BLACK_LIST = 3,
        AUDIO_ROUTE_RECV_WHITE_LIST = 4
    }


    //define callback
    [System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void QAVCallback(int result, System.String error_info);

    /// <summary>
    /// Cdecl sets the calling convention native code uses when it calls back. String parameters are
    /// marshaled from native strings on each call.
    /// </summary>
    [System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void QAVEndpointsUpdateInfo(int eventID, int count, string[] openIdList);

    /// <summary>
    /// Enter-room completion has the same (int, string) shape as QAVCallback, but it is a distinct
    /// delegate type.
    /// </summary>
    [System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void QAVEnterRoomComplete(int result, System.String error_info);

    /// <summary>
    /// Takes no arguments, so exiting a room reports no result code.
    /// </summary>
    [System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void QAVExitRoomComplete();

    /// <summary>
    /// This callback also carries no data.
    /// </summary>
    [System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void QAVAudioReadyCallback();

    /// <summary>
    /// Receives the room type as a plain int. The values are meant to line up with ITMGRoomType,
    /// which starts at 1.
    /// </summary>
    [System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void QAVOnRoomTypeChangedEvent(int roomtype);

    /// <summary>
    /// Delivers an event type and two int parameters, whose meaning depends on the type.
    /// </summary>
    [System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void QAVCommonEventCallback(int type, int param0, int param1);

    /// <summary>
    /// Delivers a type, a subType and a string payload. The type values correspond to
    /// ITMG_MAIN_EVENT_TYPE.
    /// </summary>
    [System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void QAVOnEventCallBack(int type, int subType, string data);

    /// <summary>
    /// The disconnect callback uses the same (int, string) shape as the room-entry result.
    /// </summary>
    [System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void QAVRoomDisconnect(int result, System.String error_info);

    /// <summary>
    /// Reports the enabled state together with a result code and an error text.
    /// </summary>
    [System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void QAVAudioCallback(bool enabled, int result, System.String error_info);



    /// <summary>
    /// Reports only whether the iOS mute switch is on.
    /// </summary>
    [System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void QAVAudioIOSMuteSwitchResultCallback(bool muteSwitchIsOn);

    /// <summary>
    /// Receives a single route-change code.
    /// </summary>
    [System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void QAVAudioRouteChangeCallback(int code);

    /// <summary>
    /// The device type is an int, the device ID is a string, and the bool says whether the device
    /// was opened or closed.
    /// </summary>
    [System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void QAVOnDeviceStateChangedEvent(int deviceType, System.String deviceId, System.Boolean openOrClose);

    /// <summary>
    /// The file callbacks put the result code first and follow it with file paths or IDs.
    /// </summary>
    [System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void QAVRecordFileCompleteCallback(int code, System.String filepath);

    [System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void QAVAccompanyFileCompleteHandler(int code, bool isfinished, System.String filepath);

    /// <summary>
    /// Upload and download completion share the same signature: a code, a path and a file ID.
    /// </summary>
    [System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void QAVUploadFileCompleteCallback(int code, System.String filepath, System.String fileid);

    [System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void QAVDownloadFileCompleteCallback(int code, System.String filepath, System.String fileid);

    /// <summary>
    /// Same as the download callback, with an extra audit result string.
    /// </summary>
    [System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void QAVDownloadFileWithAuditCompleteCallback(int code, System.String filepath, System.String fileid, System.String auditResult);

    /// <summary>
    /// The duration is passed as an int after the destination file path.
    /// </summary>
    [System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void QAVAudioRecordCallback(int code, System.String dstFile, int duration);

    [System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void QAVAudioRecordPreviewCallback(int code);

    /// <summary>
    /// The mix variant adds the microphone file path alongside the destination file.
    /// </summary>
    [System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void QAVAudioRecordMixCallback(int code, System.String dstFile, System.String micFile, int duration);

    [System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void QAVPlayFileCompleteCallback(int code, System.String filepath);

    /// <summary>
    /// isCos is passed as a Boolean together with the file ID.
    /// </summary>
    [System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void QAVTextToSpeechCallback(int code, System.Boolean isCos, System.String fileID);

    [System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void QAVTranslateTextCallback(int code, System.String targetText);

    [System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void QAVFetchVoiceChangerListCallback(int code, System.String listJson);

    /// <summary>
    /// Quality is reported as an int, the loss rate as a float (System.Single) and nDealy as an
    /// int.
    /// </summary>
    [System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void QAVRoomChangeQualityCallback(int nQualityEVA, System.Single fLostRate, int nDealy);

    [System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void QAVSpeechToTextCallback(int code, System.String fileid, System.String result);

    [System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void QAVSpeechToTextWithAuditCallback(int code, System.String fileid, System.String result, System.String auditResult);

    /// <summary>
    /// The managed streaming callback has four parameters. The native variant below adds isComplete
    /// to mark whether a result is final.
    /// </summary>
    [System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void QAVStreamingRecognitionCallback(int code, System.String fileid, System.String filepath, System.String result);

    [System.Runtime.InteropServices.UnmanagedFunctionPointerAttribute(System.Runtime.InteropServices.CallingConvention.Cdecl)]
    public delegate void QAVStreamingRecognitionNativeCallback(int code, System.String fileid, System.String filepath, System.String result, System.Boolean isComplete);

    /// <summary>
    /// A plain pair of strings that identifies one audio device by ID and by name.
    /// </summary>
    public class TMGAudioDeviceInfo
    {
        public string m_strDeviceID;
        public string m_strDeviceName;
    }
}
