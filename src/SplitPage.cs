using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SplitPage : MonoBehaviour
{
	private void Awake()
	{
		this._textSetting = this.TemplateText.GetComponent<Text>();
		this._cachedTexts = new Queue<Text>();
		this._textGenerator = new TextGenerator();
	}

	public void SetContent(string str)
	{
		this._content = str;
		this.GenerateText();
	}

	/// <summary>Pages the content at the template's size, font and wrapping.</summary>
	private void GenerateText()
	{
		this.DisposeAllText();
		this._maxCount = 1;
		TextGenerationSettings settings = this._textSetting.GetGenerationSettings(this._textSetting.rectTransform.rect.size);
		this.Split(this._content, settings);
	}

	/// <summary>
	/// A page takes the characters of the lines that fit the template's height; the rest goes on the next
	/// pages. Where not even one line fits, paging stops.
	/// </summary>
	private void Split(string nowStr, TextGenerationSettings settings)
	{
		while (!string.IsNullOrEmpty(nowStr))
		{
			this._textGenerator.Populate(nowStr, settings);
			int count = this._textGenerator.characterCountVisible;
			if (count <= 0)
			{
				break;
			}
			this.GetNextText().text = nowStr.Substring(0, count);
			nowStr = nowStr.Substring(count);
			if (nowStr.Length > 0)
			{
				this._maxCount++;
			}
		}
	}

	private Text GetNextText()
	{
		Text text = this._cachedTexts.Count > 0 ? this._cachedTexts.Dequeue() : Object.Instantiate(this.TemplateText, this.TemplateText.transform.parent, false).GetComponent<Text>();
		text.transform.SetAsLastSibling();
		text.gameObject.SetActive(true);
		return text;
	}

	/// <summary>Puts the shown pages aside, hidden, for the next content.</summary>
	private void DisposeAllText()
	{
		Transform parent = this.TemplateText.transform.parent;
		for (int i = 0; i < parent.childCount; i++)
		{
			Transform child = parent.GetChild(i);
			Text text = child.GetComponent<Text>();
			if (child.gameObject != this.TemplateText && text && child.gameObject.activeSelf)
			{
				child.gameObject.SetActive(false);
				this._cachedTexts.Enqueue(text);
			}
		}
	}

	private void OnDisable()
	{
		this.DisposeAllText();
	}

	public GameObject TemplateText;

	private Text _textSetting;

	private string _content;

	/// <summary>
	/// The count starts at 1, not 0.
	/// </summary>
	private int _maxCount = 1;

	private Queue<Text> _cachedTexts;

	/// <summary>
	/// TextGenerator measures text layout from TextGenerationSettings without drawing anything.
	/// </summary>
	private TextGenerator _textGenerator;
}
