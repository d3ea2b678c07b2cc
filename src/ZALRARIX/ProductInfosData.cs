/*
 * Serializable data class with an integer code, a string msg and an array of ProductInfo named
 * jsonParams.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace ZALRARIX
{
	[Serializable]
	
	public class ProductInfosData
	{
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
		public Int32 code;
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
		public String msg;
		/// <summary>
		/// Like any array field, it stays null until assigned.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
		public ProductInfo[] jsonParams;
	}
}
