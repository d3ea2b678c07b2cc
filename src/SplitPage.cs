using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SplitPage : MonoBehaviour
{
	private void Awake()
	{
	}

	public void SetContent(string str)
	{
	}

	private void GenerateText()
	{
	}

	private void Split(string nowStr, TextGenerationSettings settings)
	{
	}

	private Text GetNextText()
	{
		return null;
	}

	private void DisposeAllText()
	{
	}

	private void OnDisable()
	{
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
