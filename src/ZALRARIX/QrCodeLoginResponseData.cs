/*
 * Serializable record of seven string fields from a QR-code login. They cover channel, user and
 * passport identifiers, phone binding, certification, ID number and remaining seconds.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace ZALRARIX
{
    [Serializable]
    
    public class QrCodeLoginResponseData
    {
        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
        public string channelId;

        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
        public string uid;

        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
        public string passportId;

        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x28")]
        public string bindPhone;

        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x30")]
        public string certification;

        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x38")]
        public string idNumber;

        /// <summary>
        /// Held as a string, so any numeric use needs parsing first.
        /// </summary>
        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x40")]
        public string leftSeconds;
    }
}
