using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

namespace KGLogView
{
	/// <summary>
	/// Keeps the lines the game logs (Application.logMessageReceived; a repeat of the last line is
	/// counted on it) and shows those at or above the shown level in slots made from the template.
	/// </summary>
	public class IngameLogsViewer : MonoBehaviour
	{
		public class LogLine
		{
			public string condition;
			public string stackTrace;
			public LogType type;
			public int count;
		}

		public Transform content;

		public LogSlotILV slotTemplate;

		public Text detailText;

		public Button clearButton;

		public bool enableLog = true;

		/// <summary>0 shows every line, 1 warnings and errors, 2 errors only.</summary>
		public int showLevel;

		private bool saveFile;

		// A line may be logged on another thread; it is taken in on the next Update.
		private readonly ConcurrentQueue<LogLine> received = new ConcurrentQueue<LogLine>();

		private readonly List<LogLine> lines = new List<LogLine>();

		private readonly List<LogLine> shown = new List<LogLine>();

		private readonly List<LogSlotILV> slots = new List<LogSlotILV>();

		public string LogFilePath
		{
			get { return Path.Combine(Application.persistentDataPath, "KGLogView", "log.txt"); }
		}

		public List<LogLine> Lines
		{
			get { return lines; }
		}

		private void Awake()
		{
			// The template stays hidden; the slots are its copies.
			slotTemplate.gameObject.SetActive(false);
			Application.logMessageReceived += OnLogHandle;
			if (clearButton != null)
			{
				clearButton.onClick.AddListener(Clear);
			}
		}

		private void OnDestroy()
		{
			Application.logMessageReceived -= OnLogHandle;
		}

		private void OnLogHandle(string condition, string stackTrace, LogType type)
		{
			if (enableLog)
			{
				received.Enqueue(new LogLine { condition = condition, stackTrace = stackTrace, type = type, count = 1 });
			}
		}

		private void Update()
		{
			if (received.IsEmpty)
			{
				return;
			}
			LogLine line;
			while (received.TryDequeue(out line))
			{
				LogLine last = lines.Count > 0 ? lines[lines.Count - 1] : null;
				if (last != null && last.condition == line.condition && last.type == line.type)
				{
					last.count++;
				}
				else
				{
					lines.Add(line);
				}
				if (saveFile)
				{
					File.AppendAllText(LogFilePath, Format(line));
				}
			}
			Refresh();
		}

		public static int GetLevel(LogType type)
		{
			return type == LogType.Log ? 0 : type == LogType.Warning ? 1 : 2;
		}

		public void SetShowLevel(int level)
		{
			showLevel = level;
			Refresh();
		}

		/// <summary>While on, the file holds every kept line and each new one is added to it.</summary>
		public void SetSaveFile(bool on)
		{
			saveFile = on;
			if (on)
			{
				Directory.CreateDirectory(Path.GetDirectoryName(LogFilePath));
				File.WriteAllText(LogFilePath, string.Concat(lines.ConvertAll(Format)));
			}
		}

		public void Clear()
		{
			lines.Clear();
			if (detailText != null)
			{
				detailText.text = "";
			}
			Refresh();
		}

		public void ShowDetail(LogSlotILV slot)
		{
			int index = slots.IndexOf(slot);
			if (index >= 0 && index < shown.Count && detailText != null)
			{
				detailText.text = shown[index].condition + "\n" + shown[index].stackTrace;
			}
		}

		private static string Format(LogLine line)
		{
			return "[" + line.type + "] " + line.condition + "\n" + (string.IsNullOrEmpty(line.stackTrace) ? "" : line.stackTrace + "\n");
		}

		private void Refresh()
		{
			shown.Clear();
			shown.AddRange(lines.FindAll(l => GetLevel(l.type) >= showLevel));
			while (slots.Count < shown.Count)
			{
				LogSlotILV slot = Instantiate(slotTemplate, content);
				slot.gameObject.SetActive(true);
				slots.Add(slot);
			}
			for (int i = 0; i < slots.Count; i++)
			{
				slots[i].gameObject.SetActive(i < shown.Count);
				if (i < shown.Count)
				{
					slots[i].content.text = shown[i].condition;
					slots[i].counter.text = shown[i].count.ToString();
				}
			}
		}
	}
}
