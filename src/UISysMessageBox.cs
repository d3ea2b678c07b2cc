/*
 * A modal message box with up to three buttons, reached through a static instance that Reset sets.
 * Reset wires the buttons; each time the box opens, the caller sets the actions, labels and
 * message, and SetMsg shows the box.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class UISysMessageBox : MonoBehaviour
{
	public void Reset()
	{
		instance = this;
		btnActionList = new Action[(int)BtnType.Cnt];
		for (int i = 0; i < btnList.Length; i++)
		{
			// Copying the index gives each listener its own button number, where the loop variable
			// would be shared by all of them.
			int btnType = i;
			// Removing old listeners keeps a repeated Reset from firing an action twice.
			btnList[i].onClick.RemoveAllListeners();
			btnList[i].onClick.AddListener(() => CustomOnClickEvent(btnType));
		}
		SetBtnAction(null, null, null);
		SetBtnLabel("", "", "");
		SetMsg("");
	}

	public void SetBtnAction(Action ok, Action cancer, Action center)
	{
		btnActionList[(int)BtnType.OK] = ok;
		btnActionList[(int)BtnType.Cancer] = cancer;
		btnActionList[(int)BtnType.Center] = center;
		// Only the buttons given an action are shown.
		for (int i = 0; i < btnList.Length; i++)
			btnList[i].gameObject.SetActive(btnActionList[i] != null);
	}

	public void CustomOnClickEvent(int btnType)
	{
		Action action = btnActionList[btnType];
		// The box hides before the action runs, so the action can open it again.
		gameObject.SetActive(false);
		if (action != null)
			action();
	}

	public void SetBtnLabel(string ok, string cancer, string center)
	{
		btnLabel[(int)BtnType.OK].text = ok;
		btnLabel[(int)BtnType.Cancer].text = cancer;
		btnLabel[(int)BtnType.Center].text = center;
	}

	public void SetMsg(string msg)
	{
		textMsg.text = msg;
		gameObject.SetActive(true);
	}

	public static UISysMessageBox instance;
	public Text textMsg;
	public Text title;
	public Button[] btnList;
	public Action[] btnActionList;
	public Text[] btnLabel;

	public enum BtnType
	{
		OK,
		Cancer,
		Center,
		Cnt,
	}
}
