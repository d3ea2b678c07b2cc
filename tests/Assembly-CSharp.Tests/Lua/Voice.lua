-- Voice as the chat scripts drive it: VoiceModule's and VoiceRecoder's hooks keep what they are told.
VoiceTest = { sent = 0 }

function OnVoiceEnterRoom(err, info) VoiceTest.entered = err end
function OnVoiceExitRoom() VoiceTest.exited = true end
function OnVoiceRecordStart(channel) VoiceTest.started = channel end
function OnVoiceRecordStop(channel) VoiceTest.stopped = channel end
function OnVoiceRecordCancel(channel) VoiceTest.cancelled = channel end
function OnVoiceUploaded(code, fileId, duration)
	VoiceTest.sent = VoiceTest.sent + 1
	VoiceTest.code, VoiceTest.fileId, VoiceTest.duration = code, fileId, duration
end

function VoiceTest.Join(room)
	CS.VoiceModule.InitVoice("1400089123", "player-7", "voice-key")
	CS.VoiceModule.EnterRoom(room, 1, "player-7")
	VoiceTest.button = CS.UnityEngine.GameObject("VoiceButton"):AddComponent(typeof(CS.VoiceRecoder))
	VoiceTest.button.channelType = CS.ChannelType.Team
end

function VoiceTest.Press() VoiceTest.button:OnPointerDown(nil) end
function VoiceTest.Release() VoiceTest.button:OnPointerUp(nil) end
-- Closing the chat panel disables the button in the middle of a press.
function VoiceTest.Close() VoiceTest.button.enabled = false end

function VoiceTest.Quit()
	CS.VoiceModule.ExitRoom()
	CS.UnityEngine.Object.Destroy(VoiceTest.button.gameObject)
end
