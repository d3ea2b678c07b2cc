using System;
using UnityEngine;
using UnityEngine.UI;

public class UISysMessageBox : MonoBehaviour
{
	public void Reset()
	{
	}

	public void SetBtnAction(Action ok, Action cancer, Action center)
	{
	}

	public void CustomOnClickEvent(int btnType)
	{
	}

	public void SetBtnLabel(string ok, string cancer, string center)
	{
	}

	public void SetMsg(string msg)
	{
	}

	/// <summary>
	/// One static reference shared by every caller; a second box overwrites it.
	/// </summary>
	public static UISysMessageBox instance;
	public Text textMsg;
	public Text title;
	public Button[] btnList;
	public Action[] btnActionList;
	public Text[] btnLabel;

	/// <summary>
	/// Members index btnList, btnActionList and btnLabel, so their order must match the array
	/// slots; Cnt equals 3, the slot count.
	/// </summary>
	public enum BtnType
	{
		OK,
		Cancer,
		Center,
		Cnt,
	}
}
