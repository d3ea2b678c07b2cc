/*
 * Serializable result of an order status query. It holds an integer status plus string fields for
 * the game trade number, trade number, app id and channel id.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace ZALRARIX
{
    [Serializable]

    public class SearchOrderStatusData
    {
        /// <summary>
        /// Integer field that defaults to 0 when not assigned.
        /// </summary>
        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
        public Int32 status;

        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
        public String gameTradeNo;

        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
        public String tradeNo;

        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x28")]
        public String xgAppId;

        [Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x30")]
        public String channelId;
    }
}
