// Stand-in for the GME voice SDK (the maker's voice service, not here): keeps the room state, records press-to-talk clips to files (headless: their length, no sound), keeps uploaded clips in a local store and plays a clip for its length; completions arrive from Poll, which the game ticks each frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using GmeException;
using UnityEngine;

namespace GME
{
	public class VoiceEngine
	{
		public static readonly VoiceEngine Instance = new VoiceEngine();

		const string ClipHeader = "#!SILK_V3";

		readonly Queue<Action> m_completions = new Queue<Action>();
		string m_appId;
		string m_roomId;
		string m_recordPath;
		float m_recordStart;
		string m_playPath;
		float m_playEnd;

		public event QAVEnterRoomComplete EnterRoomComplete;
		public event QAVExitRoomComplete ExitRoomComplete;
		public event QAVRecordFileCompleteCallback RecordFileComplete;
		public event QAVUploadFileCompleteCallback UploadFileComplete;
		public event QAVDownloadFileCompleteCallback DownloadFileComplete;
		public event QAVPlayFileCompleteCallback PlayFileComplete;

		public bool IsRoomEntered { get; private set; }
		public int MicVolume { get; set; } = 100;
		public int SpeakerVolume { get; set; } = 100;

		/// <summary>No capture or playback device here: the levels read silence.</summary>
		public int MicLevel
		{
			get { return 0; }
		}

		public int SpeakerLevel
		{
			get { return 0; }
		}

		/// <summary>The service's store of uploaded clips, by file id.</summary>
		static string StorePath
		{
			get { return Path.Combine(Application.persistentDataPath, "GMEStore"); }
		}

		/// <summary>The room ticket for an open id, signed with the app's key.</summary>
		public static byte[] GenAuthBuffer(string appId, string roomId, string openId, string key)
		{
			using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(key ?? "")))
				return hmac.ComputeHash(Encoding.UTF8.GetBytes(appId + "|" + roomId + "|" + openId));
		}

		public int Init(string appId, string openId)
		{
			if (string.IsNullOrEmpty(appId) || string.IsNullOrEmpty(openId))
				return ErrorCode.InvalidArgument;
			m_appId = appId;
			return ErrorCode.OK;
		}

		/// <summary>Leaves everything and drops the callbacks.</summary>
		public void Uninit()
		{
			m_appId = m_roomId = m_recordPath = m_playPath = null;
			IsRoomEntered = false;
			m_completions.Clear();
			EnterRoomComplete = null;
			ExitRoomComplete = null;
			RecordFileComplete = null;
			UploadFileComplete = null;
			DownloadFileComplete = null;
			PlayFileComplete = null;
		}

		public void Poll()
		{
			if (m_playPath != null && Time.time >= m_playEnd)
			{
				string path = m_playPath;
				m_playPath = null;
				PlayFileComplete?.Invoke(ErrorCode.OK, path);
			}
			int count = m_completions.Count;
			for (int i = 0; i < count; i++)
				m_completions.Dequeue()();
		}

		public int EnterRoom(string roomId, ITMGRoomType roomType, byte[] authBuffer)
		{
			if (m_appId == null)
				return ErrorCode.NotInited;
			if (string.IsNullOrEmpty(roomId) || authBuffer == null || authBuffer.Length == 0)
				return ErrorCode.InvalidArgument;
			if (m_roomId != null)
				return ErrorCode.WrongState;
			m_roomId = roomId;
			m_completions.Enqueue(() =>
			{
				IsRoomEntered = m_roomId == roomId;
				if (IsRoomEntered)
					EnterRoomComplete?.Invoke(ErrorCode.OK, "");
			});
			return ErrorCode.OK;
		}

		public int ExitRoom()
		{
			if (m_roomId == null)
				return ErrorCode.WrongState;
			m_roomId = null;
			IsRoomEntered = false;
			m_completions.Enqueue(() => ExitRoomComplete?.Invoke());
			return ErrorCode.OK;
		}

		public int ChangeRoomType(ITMGRoomType roomType)
		{
			if (!IsRoomEntered)
				return ErrorCode.WrongState;
			// The room type is ignored here and nothing changes, whereas the SDK switches the
			// room's audio quality.
			return ErrorCode.OK;
		}

		public int EnableMic(bool enabled)
		{
			if (!IsRoomEntered)
				return ErrorCode.WrongState;
			// The enabled flag is ignored here, as in EnableSpeaker, whereas the SDK turns the
			// audio device on or off.
			return ErrorCode.OK;
		}

		public int EnableSpeaker(bool enabled)
		{
			if (!IsRoomEntered)
				return ErrorCode.WrongState;
			return ErrorCode.OK;
		}

		public int StartRecording(string filePath)
		{
			if (m_appId == null)
				return ErrorCode.NotInited;
			if (string.IsNullOrEmpty(filePath))
				return ErrorCode.InvalidArgument;
			if (m_recordPath != null)
				return ErrorCode.WrongState;
			m_recordPath = filePath;
			m_recordStart = Time.time;
			return ErrorCode.OK;
		}

		/// <summary>Writes the clip: the header, then its length in milliseconds.</summary>
		public int StopRecording()
		{
			if (m_recordPath == null)
				return ErrorCode.WrongState;
			string path = m_recordPath;
			m_recordPath = null;
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
			// Only the header and the length are written, with no sound, whereas the SDK records
			// the microphone's audio into the file.
			using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
			{
				writer.Write(Encoding.ASCII.GetBytes(ClipHeader));
				writer.Write((int)Math.Round((Time.time - m_recordStart) * 1000));
			}
			m_completions.Enqueue(() => RecordFileComplete?.Invoke(ErrorCode.OK, path));
			return ErrorCode.OK;
		}

		public int CancelRecording()
		{
			if (m_recordPath == null)
				return ErrorCode.WrongState;
			m_recordPath = null;
			return ErrorCode.OK;
		}

		public int UploadFile(string filePath)
		{
			if (m_appId == null)
				return ErrorCode.NotInited;
			if (!File.Exists(filePath))
				return ErrorCode.FileNotFound;
			// The clip stays on this device under StorePath with an id made here, unlike the SDK,
			// which uploads it to the voice service so other players can download it.
			string fileId = m_appId + "-" + Guid.NewGuid().ToString("N");
			Directory.CreateDirectory(StorePath);
			File.Copy(filePath, Path.Combine(StorePath, fileId), true);
			m_completions.Enqueue(() => UploadFileComplete?.Invoke(ErrorCode.OK, filePath, fileId));
			return ErrorCode.OK;
		}

		public int DownloadFile(string fileId, string filePath)
		{
			if (m_appId == null)
				return ErrorCode.NotInited;
			string stored = Path.Combine(StorePath, Path.GetFileName(fileId ?? ""));
			if (string.IsNullOrEmpty(fileId) || !File.Exists(stored))
				return ErrorCode.FileNotFound;
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(filePath)));
			File.Copy(stored, filePath, true);
			m_completions.Enqueue(() => DownloadFileComplete?.Invoke(ErrorCode.OK, filePath, fileId));
			return ErrorCode.OK;
		}

		/// <summary>Plays a clip for its length; a clip still playing is cut off.</summary>
		public int PlayFile(string filePath)
		{
			if (m_appId == null)
				return ErrorCode.NotInited;
			if (!File.Exists(filePath))
				return ErrorCode.FileNotFound;
			m_playPath = filePath;
			m_playEnd = Time.time + GetFileDuration(filePath) / 1000f;
			return ErrorCode.OK;
		}

		/// <summary>No speech recognizer here.</summary>
		public int SpeechToText(string fileId, string speechLanguage, string translateLanguage)
		{
			return ErrorCode.NotSupported;
		}

		/// <summary>A clip's length in milliseconds; 0 for a file that is not a clip.</summary>
		public int GetFileDuration(string filePath)
		{
			if (!File.Exists(filePath))
				return 0;
			byte[] data = File.ReadAllBytes(filePath);
			int at = ClipHeader.Length;
			if (data.Length < at + 4 || Encoding.ASCII.GetString(data, 0, at) != ClipHeader)
				return 0;
			return BitConverter.ToInt32(data, at);
		}
	}
}
