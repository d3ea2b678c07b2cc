// Stand-in for the Unity engine (headless): UnityEngine.UI.Text, a string and its size, measured by the TextGenerator's plain measure; nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : MaskableGraphic
	{
		string m_text = "";

		public HorizontalWrapMode horizontalOverflow { get; set; }

		/// <summary>The width of the text unwrapped.</summary>
		public virtual float preferredWidth
		{
			get { return new TextGenerator().GetPreferredWidth(text, GetGenerationSettings(Vector2.zero)); }
		}

		/// <summary>The height of the text wrapped at the rectangle's width.</summary>
		public virtual float preferredHeight
		{
			get { return new TextGenerator().GetPreferredHeight(text, GetGenerationSettings(new Vector2(rectTransform.rect.width, 0f))); }
		}

		/// <summary>The lines past the height are cut, as a new Text does.</summary>
		public TextGenerationSettings GetGenerationSettings(Vector2 extents)
		{
			return new TextGenerationSettings { fontSize = fontSize, generationExtents = extents, horizontalOverflow = horizontalOverflow, verticalOverflow = VerticalWrapMode.Truncate };
		}

		public virtual string text
		{
			get { return m_text; }
			set
			{
				if (m_text == (value ?? ""))
					return;
				m_text = value ?? "";
				SetLayoutDirty();
			}
		}

		public int fontSize { get; set; } = 14;

		public Font font { get; set; }

		public TextAnchor alignment { get; set; }
	}
}
