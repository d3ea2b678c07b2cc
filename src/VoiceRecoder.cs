/*
 * Turns a press on this UI element into a voice recording: pointer down starts one into a new file
 * in the voice folder, pointer up stops it, and disabling the element mid-press cancels it, with
 * channelType handed to the stop or cancel. isRecording pairs each start with one stop or cancel,
 * so repeated down or up events do nothing.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;

public partial class VoiceRecoder : MonoBehaviour , IPointerDownHandler,IPointerUpHandler
    {
        public ChannelType channelType = ChannelType.Public;
        private bool isRecording = false;
        
        public void OnPointerDown(PointerEventData eventData)
        {
            if (isRecording == false)
            {
                isRecording = true;
                PostBubbleVoiceRecording();
                Debug.LogError("StartRecordingStartRecordingStartRecordingStartRecordingStartRecording");
                // Named by UTC milliseconds, so each press gets its own file.
                String filePath = VoiceModule.GetVoiceTmpFileRoot()+ DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + "." + CommandConsts.FILE_EXT_SILK;
                Debug.Log("StartRecordingStartRecording"+filePath);
                VoiceModule.StartRecording(filePath);
            }
        }
        public void OnPointerUp(PointerEventData eventData)
        {
            if (isRecording == true)
            {
                isRecording = false;
                StopRecording(channelType);
            }
        }
        
        private void OnDisable()
        {
            if (isRecording == true)
            {
                isRecording = false;
                CancelRecording(channelType);
            }
        }
    }
