/*
 * Data class pairing a string msg and an integer code with a nested QrCodeLoginResponseData
 * payload.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace ZALRARIX
{
	public class QrCodeLoginResponse
	{
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
        public string msg;
        
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
        public int code;

		/// <summary>
		/// Reference field that stays null until assigned.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
        public QrCodeLoginResponseData data;
    }
}
