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

	/// <summary>
	/// Unlike UITitle, the guild colour is passed directly as a Color rather than as an ID.
	/// </summary>
	public void SetTongColor(Color color)
	{
	}

	public void SetTongTitle(string szTongTitle)
	{
	}

	public float GetOffset()
	{
		return default(float);
	}

	public void SetTongVisible(bool bVisible)
	{
	}

	public void SetTongOutlineVisible(bool bVisible)
	{
	}
}
