using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SplitContent : MonoBehaviour
{
	public void SetContent(object[] args)
	{
	}

	private void GenerateTexts()
	{
	}

	private Text GetNextText()
	{
		return null;
	}

	/// <summary>
	/// OnDisable runs when the object is deactivated, not only when it is destroyed.
	/// </summary>
	private void OnDisable()
	{
	}

	private void DisposeAllText()
	{
	}

	public GameObject TemplateContent;

	private string[] _contents;

	/// <summary>
	/// Text objects wait in this queue so they can be reused instead of created again.
	/// </summary>
	private Queue<Text> _cachedTexts;
}
