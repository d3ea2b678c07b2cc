/*
 * Rewrites a Text on enable so that wrapping keeps a link's words together. Words from one
 * containing "href" through one containing the closing tag are joined by no-break spaces, other
 * words are separated by plain spaces, and any '@' outside a link becomes a space. Only the last
 * line is reworked; earlier lines are copied as they are. OnDisable puts back the text cached at
 * enable.
 */
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 这边是对Unity插入无断空格的文字组件，目的是把句子根据自己设定的宽度自动换行的时候不会导致单个单词变大时打断单词，使后面的单词跳行
/// </summary>
[RequireComponent(typeof(Text))]
public class NonBreakingSpaceTextComponent : MonoBehaviour
{
    //不换行空格
    public readonly string no_breaking_space = "\u00A0";
    //换行空格
    public readonly string breaking_space = "@";

    private Regex _hrefRegex;
    private string _hrefTag = "href";
    protected Text _mytext;
    /// <summary>
    /// Captured at enable. Every pass and OnDisable work from it, so edits made to the Text while
    /// the component is enabled are lost on disable.
    /// </summary>
    protected string _content;
    /// <summary>
    /// Reused across passes and cleared at the start of each one.
    /// </summary>
    protected StringBuilder _sb = new StringBuilder();

    private void OnEnable()
    {
        _mytext = this.transform.GetComponent<Text>();
        // Cached before the passes rewrite the text.
        _content = _mytext.text;
          SetMyText();
          SetVetText();
    }

    public void SetMyText()
    {
        // An empty Text is left untouched.
        if (_mytext == null || _mytext.text.Length == 0)
            return;

        _hrefRegex = new Regex("<" + _hrefTag + "=([^>]*)>" + "(?:(.*?)?)" + "</" + _hrefTag + ">");

        _sb.Remove(0, _sb.Length);
        var lines = _content.Split('\n');

        // For example, "a\nb c" copies "a\n" here, and the split below yields ["b", "c"].
        for (var k = 0; k < lines.Length - 1; k++)
        {
            _sb.Append(lines[k]).Append("\n");
        }

        var words = _sb.Length != 0 ? lines[lines.Length - 1].Split(' ') : _content.Split(' ');

        var dealCNChar = 0;
        for (var i = 0; i < words.Length; i++)
        {
            var word = words[i];
            var hrefMatch = _hrefRegex.Match(word);

            //判断有href关键字首先找到关键字，在往后查找替换空格，可能和空格接在一起
            int isHref = word.IndexOf(_hrefTag, System.StringComparison.Ordinal);
            // Ordinal substring test, so any word containing "href" opens this branch.
            if (isHref >= 0)
            {
                // The link's words, from the one with the tag to the one that closes it, joined by
                // no-break spaces.
                for (int j = i; j < words.Length; j++)
                {
                    var to = words[j];
                    // '@' inside a link becomes a no-break space so that the final replace does
                    // not turn it into a space. Every link word, including the closing one, is
                    // followed by a no-break space unless it is the line's last word, so the link
                    // is also glued to the word after it.
                    _sb.Append(to.Replace("@", no_breaking_space))
                        .Append(j < words.Length - 1 ? no_breaking_space : breaking_space);
                    // The outer loop resumes after the closing word. Without a closing tag, the
                    // rest of the line is consumed.
                    i = j;
                    if (to.Contains("</" + _hrefTag + ">"))
                        break;
                }
            }
            // 1123这边处理中间带2个以上中文字符的替换成不断行空格
            else
            {
                var cache_tmp = 0; //记住字符数量
                for (var b = 0; b <= word.Length - 1; b++)
                {
                    // Flags the word when any character falls in the U+0800 to U+9FA5 range.
                    if (word[b] >= '\u0800' && word[b] <= '\u9fa5')
                    {
                        cache_tmp += 1;
                        if (cache_tmp >= 1)
                        {
                            dealCNChar = 1;
                        }
                    }
                }

                if (dealCNChar == 1)
                {
                    //超过一个以上的中文改为无换行空间 =》 @:换行空格
                    for (var iChar = 0; iChar <= word.Length - 1; iChar++)
                    {
                        if (word[iChar] >= '\u0800' && word[iChar] <= '\u9fa5')
                        {
                            _sb.Append(word[iChar].ToString().Replace(breaking_space, no_breaking_space));
                        }
                        else 
                        {
                            _sb.Append(word[iChar]);
                        }
                    }

                    // Inside the loop this test holds for every word, so each word gets a trailing
                    // marker and the text ends with a space.
                    _sb.Append(i < words.Length ? breaking_space : "");
                    dealCNChar = 0; //设置为默认
                }
                else
                {
                    // Any '@' already in the word also becomes a space in the final replace.
                    _sb.Append(word).Append(i < words.Length ? breaking_space : "");
                }
            }
        }

        // The breaking-space marks turn back into spaces.
        _mytext.text = _sb.ToString().Replace(breaking_space, " ");
    }

    /// <summary>
    /// Runs the same pass from the cached _content, so its output does not depend on what SetMyText
    /// wrote.
    /// </summary>
    public void SetVetText()
    {
        if (_mytext == null || _mytext.text.Length == 0)
            return;

        _hrefRegex = new Regex("<" + _hrefTag + "=([^>]*)>" + "(?:(.*?)?)" + "</" + _hrefTag + ">");

        _sb.Remove(0, _sb.Length);
        var lines = _content.Split('\n');

        for (var k = 0; k < lines.Length - 1; k++)
        {
            _sb.Append(lines[k]).Append("\n");
        }

        var words = _sb.Length != 0 ? lines[lines.Length - 1].Split(' ') : _content.Split(' ');

        var dealCNChar = 0;
        for (var i = 0; i < words.Length; i++)
        {
            var word = words[i];
            var hrefMatch = _hrefRegex.Match(word);

            //判断有href关键字首先找到关键字，在往后查找替换空格，可能和空格接在一起
            int isHref = word.IndexOf(_hrefTag, System.StringComparison.Ordinal);
            if (isHref >= 0)
            {
                for (int j = i; j < words.Length; j++)
                {
                    var to = words[j];
                    _sb.Append(to.Replace("@", no_breaking_space))
                        .Append(j < words.Length - 1 ? no_breaking_space : breaking_space);
                    i = j;
                    if (to.Contains("</" + _hrefTag + ">"))
                        break;
                }
            }
            // 1123这边处理中间带2个以上中文字符的替换成不断行空格
            else
            {
                var cache_tmp = 0; //记住字符数量
                for (var b = 0; b <= word.Length - 1; b++)
                {
                    if (word[b] >= '\u0800' && word[b] <= '\u9fa5')
                    {
                        cache_tmp += 1;
                        if (cache_tmp >= 1)
                        {
                            dealCNChar = 1;
                        }
                    }
                }

                if (dealCNChar == 1)
                {
                    //超过一个以上的中文改为无换行空间 =》 @:换行空格
                    for (var iChar = 0; iChar <= word.Length - 1; iChar++)
                    {
                        if (word[iChar] >= '\u0800' && word[iChar] <= '\u9fa5')
                        {
                            _sb.Append(word[iChar].ToString().Replace(breaking_space, no_breaking_space));
                        }
                        else 
                        {
                            _sb.Append(word[iChar]);
                        }
                    }

                    _sb.Append(i < words.Length ? breaking_space : "");
                    dealCNChar = 0; //设置为默认
                }
                else
                {
                    _sb.Append(word).Append(i < words.Length ? breaking_space : "");
                }
            }

        }

        _mytext.text = _sb.ToString().Replace(breaking_space, " ");
    }

    private void OnDisable()
    {
        // Needs OnEnable to have set _mytext.
        _mytext.text = _content;
    }
}
