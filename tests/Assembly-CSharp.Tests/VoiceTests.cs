/*
 * Drives one voice session from the Lua side: booting the game, joining a team room, sending a
 * clip, cancelling a second clip and leaving. Lua callbacks record their results in the VoiceTest
 * table, which the test reads back.
 */
using System.IO;
using UnityEngine;
using XLua;
using Xunit;

/// <summary>
/// Voice from Lua: VoiceModule (started by GameClient's init, ticking the voice SDK) and the
/// press-to-talk button VoiceRecoder.
/// </summary>
public class VoiceTests
{
	[Fact]
	public void ScriptJoinsRoomSendsOneClipCancelsAnotherAndQuits()
	{
		TestGame.Boot();
		LuaEnv lua = LuaModule.luaEnv;
		lua.DoString("require 'Voice'");
		LuaTable voice = LuaModule.GetNS("VoiceTest");
		lua.DoString("VoiceTest.Join('team-42')");
		// RunUntil steps frames until the condition holds or its bound of 10 runs out, and reports
		// which happened.
		Assert.True(Player.RunUntil(() => VoiceModule.IsInRoom(), 10));
		Assert.Equal(0, voice.Get<int>("entered"));

		lua.DoString("VoiceTest.Press()");
		Player.RunFrames(45);
		lua.DoString("VoiceTest.Release()");
		Assert.True(Player.RunUntil(() => voice.Get<int>("sent") == 1, 10));
		Assert.Equal(0, voice.Get<int>("code"));
		Assert.Equal((int)ChannelType.Team, voice.Get<int>("started"));
		Assert.Equal((int)ChannelType.Team, voice.Get<int>("stopped"));
		// 45 frames at 30 a second.
		Assert.Equal(1500, voice.Get<int>("duration"));
		string fileId = voice.Get<string>("fileId");
		// The sent clip is kept locally under its file id, and its duration can be looked up again
		// by that id.
		Assert.True(File.Exists(VoiceModule.GetLocalVoiceFile(fileId)));
		Assert.Equal(1500, VoiceModule.GetVoiceDurationByFileId(fileId));
		// The temporary files are counted so the cancelled clip can be shown to leave nothing
		// behind.
		int clips = Directory.GetFiles(VoiceModule.GetVoiceTmpFileRoot()).Length;

		lua.DoString("VoiceTest.Press()");
		Player.RunFrames(15);
		// Closing while still pressed cancels the clip, so sent stays at 1 and no temporary file
		// is added.
		lua.DoString("VoiceTest.Close()");
		Player.RunFrames(5);
		Assert.Equal((int)ChannelType.Team, voice.Get<int>("cancelled"));
		Assert.Equal(1, voice.Get<int>("sent"));
		Assert.Equal(clips, Directory.GetFiles(VoiceModule.GetVoiceTmpFileRoot()).Length);

		lua.DoString("VoiceTest.Quit()");
		Assert.True(Player.RunUntil(() => voice.Get<bool>("exited"), 10));
		Assert.False(VoiceModule.IsInRoom());
		// Leaving the room happened through Lua, and Uninit is then called directly.
		VoiceModule.Uninit();
	}
}
