using UnityEngine;

/// <summary>
/// VoiceRecoder's notes to the scripts: it tells them when a press-to-talk clip starts, is sent
/// or is dropped, for the channel the button belongs to. The clip itself reaches the scripts through
/// VoiceModule once it has been recorded and uploaded.
/// </summary>
public partial class VoiceRecoder
{
    private void PostBubbleVoiceRecording()
    {
        LuaModule.CallLuaFun(Root.rootLua, "OnVoiceRecordStart", (int)channelType);
    }

    private void StopRecording(ChannelType channel)
    {
        LuaModule.CallLuaFun(Root.rootLua, "OnVoiceRecordStop", (int)channel);
        VoiceModule.StopRecording();
    }

    private void CancelRecording(ChannelType channel)
    {
        VoiceModule.CancelRecording();
        LuaModule.CallLuaFun(Root.rootLua, "OnVoiceRecordCancel", (int)channel);
    }
}
