using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SplitContent : MonoBehaviour
{
	/// <summary>
	/// Each piece of the content in its own copy of the template, its lines apart, so that no one text
	/// holds the whole of a long content.
	/// </summary>
	public void SetContent(object[] args)
	{
		List<string> contents = new List<string>();
		foreach (object arg in args)
		{
			contents.AddRange(arg.ToString().Split('\n'));
		}
		this._contents = contents.ToArray();
		this.GenerateTexts();
	}

	private void GenerateTexts()
	{
		this.DisposeAllText();
		foreach (string content in this._contents)
		{
			Text text = this.GetNextText();
			text.text = content;
		}
	}

	private Text GetNextText()
	{
		if (this._cachedTexts == null)
		{
			this._cachedTexts = new Queue<Text>();
		}
		Text text;
		if (this._cachedTexts.Count > 0)
		{
			text = this._cachedTexts.Dequeue();
		}
		else
		{
			text = Object.Instantiate(this.TemplateContent, this.TemplateContent.transform.parent, false).GetComponent<Text>();
		}
		// The pieces follow one another in the order they were given.
		text.transform.SetAsLastSibling();
		text.gameObject.SetActive(true);
		return text;
	}

	/// <summary>
	/// OnDisable runs when the object is deactivated, not only when it is destroyed.
	/// </summary>
	private void OnDisable()
	{
		this.DisposeAllText();
	}

	/// <summary>Puts the shown pieces aside, hidden, for the next content.</summary>
	private void DisposeAllText()
	{
		if (this._cachedTexts == null)
		{
			this._cachedTexts = new Queue<Text>();
		}
		Transform parent = this.TemplateContent.transform.parent;
		for (int i = 0; i < parent.childCount; i++)
		{
			Transform child = parent.GetChild(i);
			Text text = child.GetComponent<Text>();
			if (child.gameObject != this.TemplateContent && text && child.gameObject.activeSelf)
			{
				child.gameObject.SetActive(false);
				this._cachedTexts.Enqueue(text);
			}
		}
	}

	public GameObject TemplateContent;

	private string[] _contents;

	/// <summary>
	/// Text objects wait in this queue so they can be reused instead of created again.
	/// </summary>
	private Queue<Text> _cachedTexts;
}
