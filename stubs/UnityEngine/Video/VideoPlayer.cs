// Stand-in for the Unity engine (headless): UnityEngine.Video.VideoPlayer; it decodes nothing: preparing reads the length of the MP4 file at its url, playing lasts that long and then reaches the loop point.
using System;
using System.IO;

namespace UnityEngine.Video
{
	public class VideoPlayer : MonoBehaviour
	{
		public delegate void EventHandler(VideoPlayer source);

		public delegate void ErrorEventHandler(VideoPlayer source, string message);

		bool m_started;

		public VideoSource source { get; set; }

		public string url { get; set; }

		public bool playOnAwake { get; set; } = true;

		public bool isLooping { get; set; }

		public RenderTexture targetTexture { get; set; }

		public bool isPrepared { get; private set; }

		public bool isPlaying { get; private set; }

		public double time { get; set; }

		public double length { get; private set; }

		public event EventHandler prepareCompleted;

		public event EventHandler loopPointReached;

		public event ErrorEventHandler errorReceived;

		/// <summary>
		/// Preparing finishes before Prepare returns, so prepareCompleted or errorReceived is
		/// raised synchronously. In Unity, preparation runs in the background and the event comes
		/// in a later frame. Also, url is read only as a local file path, so an http URL fails here
		/// with errorReceived, while Unity can stream it.
		/// </summary>
		public void Prepare()
		{
			if (isPrepared)
				return;
			double seconds;
			try
			{
				seconds = Mp4Length(File.ReadAllBytes(url));
			}
			catch (Exception e)
			{
				errorReceived?.Invoke(this, "VideoPlayer cannot play url " + url + ": " + e.Message);
				return;
			}
			if (seconds < 0)
			{
				errorReceived?.Invoke(this, "VideoPlayer cannot read the length of " + url);
				return;
			}
			length = seconds;
			isPrepared = true;
			prepareCompleted?.Invoke(this);
		}

		public void Play()
		{
			m_started = true;
			Prepare();
			isPlaying = isPrepared;
		}

		public void Stop()
		{
			isPlaying = false;
			time = 0;
		}

		void Start()
		{
			if (playOnAwake && !m_started)
				Play();
		}

		void Update()
		{
			if (!isPlaying)
				return;
			time += Time.deltaTime;
			if (time < length)
				return;
			if (isLooping)
				time = 0;
			else
			{
				isPlaying = false;
				time = length;
			}
			loopPointReached?.Invoke(this);
		}

		/// <summary>The duration in the movie header (moov/mvhd) in seconds; -1 if there is none.</summary>
		static double Mp4Length(byte[] data)
		{
			int moov = FindBox(data, 0, data.Length, "moov");
			if (moov < 0)
				return -1;
			int mvhd = FindBox(data, moov + 8, moov + (int)ReadUInt(data, moov, 4), "mvhd");
			if (mvhd < 0)
				return -1;
			int p = mvhd + 8;
			bool version1 = data[p] == 1;
			p += 4 + (version1 ? 16 : 8);
			double timescale = ReadUInt(data, p, 4);
			double duration = ReadUInt(data, p + 4, version1 ? 8 : 4);
			return timescale > 0 ? duration / timescale : -1;
		}

		static int FindBox(byte[] data, int start, int end, string type)
		{
			for (int p = start; p + 8 <= end;)
			{
				long size = (long)ReadUInt(data, p, 4);
				if (data[p + 4] == type[0] && data[p + 5] == type[1] && data[p + 6] == type[2] && data[p + 7] == type[3])
					return p;
				if (size < 8)
					return -1;
				p += (int)size;
			}
			return -1;
		}

		static ulong ReadUInt(byte[] data, int offset, int count)
		{
			ulong value = 0;
			for (int i = 0; i < count; i++)
				value = (value << 8) | data[offset + i];
			return value;
		}
	}
}
