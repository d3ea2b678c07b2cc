/*
 * Serializable data class holding one public string field, userToken.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace ZALRARIX
{
	[Serializable]
	
	public class PortalLoginResponseData
	{
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public String userToken;
	}
}
