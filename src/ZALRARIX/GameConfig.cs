/*
 * Serializable settings with empty-string defaults and a login-type list that starts with the
 * QR-code entry.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ZALRARIX
{
	[Serializable]
	public class GameConfig
	{
		public string agreementUpdateTime = "";

		public string appName = "";

		public string appDownLoadUrl = "";

		public List<string> loginType = new List<string> {LoginType.QRCODE_LOGIN};
	}
}
