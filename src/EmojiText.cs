using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The chat's rich text, whose &lt;a href=...&gt;...&lt;/a&gt; links can be clicked. Nothing is drawn:
/// each character takes a cell of fontSize by fontSize, lines filling the rectangle's width from its
/// top left, and a point finds its link by that cell.
/// </summary>
public class EmojiText : Text
{
    public class HrefClickEvent : UnityEvent<string>
    {
    }

    /// <summary>
    /// Called with the href of a clicked link.
    /// </summary>
    public HrefClickEvent onHrefClick = new HrefClickEvent();

    /// <summary>
    /// The href of the link at a point in the rectangle's local space, or null.
    /// </summary>
    public string GetHrefAt(Vector2 localPoint)
    {
        Rect r = rectTransform.rect;
        int perLine = Mathf.Max(1, (int)(r.width / fontSize));
        int column = (int)Mathf.Floor((localPoint.x - r.xMin) / fontSize);
        int line = (int)Mathf.Floor((r.yMax - localPoint.y) / fontSize);
        if (column < 0 || column >= perLine || line < 0)
            return null;
        int cell = line * perLine + column;
        string content = text;
        string href = null;
        int visible = 0;
        for (int i = 0; i < content.Length && visible <= cell; i++)
        {
            int end = content[i] == '<' ? content.IndexOf('>', i) : -1;
            if (end > 0)
            {
                string tag = content.Substring(i + 1, end - i - 1);
                if (tag.StartsWith("a href="))
                    href = tag.Substring(7).Trim('"', '\'');
                else if (tag == "/a")
                    href = null;
                i = end;
                continue;
            }
            if (content[i] == '\n')
            {
                visible = (visible / perLine + 1) * perLine;
                continue;
            }
            if (visible == cell)
                return href;
            visible++;
        }
        return null;
    }
}
