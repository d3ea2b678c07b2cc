// Stand-in for the Unity engine (headless): TextGenerator, which breaks a text into lines by a plain measure, as no font renders here: every character is half the font size wide and a line is the font size high.
using System.Collections.Generic;

namespace UnityEngine
{
	public class TextGenerator
	{
		internal const float CharacterShare = 0.5f;

		readonly List<int> m_lineStarts = new List<int>();
		int m_characterCountVisible;

		/// <summary>The characters of the lines that fit the height (all of them unless the settings truncate).</summary>
		public int characterCountVisible
		{
			get { return m_characterCountVisible; }
		}

		public bool Populate(string str, TextGenerationSettings settings)
		{
			str = str ?? "";
			BreakLines(str, settings);
			int visibleLines = settings.verticalOverflow == VerticalWrapMode.Truncate && settings.fontSize > 0
				? (int)System.Math.Floor(settings.generationExtents.y / settings.fontSize + 0.001f) : int.MaxValue;
			m_characterCountVisible = visibleLines < m_lineStarts.Count ? m_lineStarts[Mathf.Max(visibleLines, 0)] : str.Length;
			return true;
		}

		/// <summary>The width of the widest line, breaking at new lines only.</summary>
		public float GetPreferredWidth(string str, TextGenerationSettings settings)
		{
			float width = 0f;
			foreach (string line in (str ?? "").Split('\n'))
				width = Mathf.Max(width, line.Length * settings.fontSize * CharacterShare);
			return width;
		}

		/// <summary>The height of all the lines, wrapped at the settings' width.</summary>
		public float GetPreferredHeight(string str, TextGenerationSettings settings)
		{
			BreakLines(str ?? "", settings);
			return m_lineStarts.Count * settings.fontSize;
		}

		/// <summary>
		/// Starts a new line after each '\n' and, when wrapping, where the next character would pass the width:
		/// after the line's last space (a no-break space is none), else before that character.
		/// </summary>
		void BreakLines(string str, TextGenerationSettings settings)
		{
			m_lineStarts.Clear();
			m_lineStarts.Add(0);
			float charWidth = settings.fontSize * CharacterShare;
			bool wrap = settings.horizontalOverflow == HorizontalWrapMode.Wrap;
			int start = 0;
			int lastSpace = -1;
			for (int i = 0; i < str.Length; i++)
			{
				char c = str[i];
				if (c == '\n')
				{
					start = i + 1;
					lastSpace = -1;
					m_lineStarts.Add(start);
					continue;
				}
				if (wrap && c != ' ' && i > start && (i - start + 1) * charWidth > settings.generationExtents.x + 0.001f)
				{
					start = lastSpace >= start ? lastSpace + 1 : i;
					lastSpace = -1;
					m_lineStarts.Add(start);
				}
				if (c == ' ')
					lastSpace = i;
			}
		}
	}
}
