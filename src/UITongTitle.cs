/*
 * Holds a second text line whose colour, text and outline are set from outside, and reports a
 * layout offset for it.
 */
using MagicaCloth2;
using UnityEngine;
using UnityEngine.UI;
using XLua;

[LuaCallCSharp(GenFlag.No)]
public class UITongTitle : MonoBehaviour
{
	public Text _Tong;

	public Shadow _TongOutline;

	public float fTongOffset;

	public void SetTongColor(Color color)
	{
		_Tong.color = color;
	}

	public void SetTongTitle(string szTongTitle)
	{
		_Tong.text = szTongTitle;
		// Null or empty text hides the line.
		SetTongVisible(!string.IsNullOrEmpty(szTongTitle));
	}

	public float GetOffset()
	{
		// A hidden line adds no offset; for example fTongOffset 20 gives 0 once empty text has
		// hidden it.
		return _Tong.gameObject.activeSelf ? fTongOffset : 0f;
	}

	public void SetTongVisible(bool bVisible)
	{
		_Tong.gameObject.SetActive(bVisible);
	}

	public void SetTongOutlineVisible(bool bVisible)
	{
		if (_TongOutline != null)
			_TongOutline.enabled = bVisible;
	}
}
