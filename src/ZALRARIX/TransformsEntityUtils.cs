/*
 * Converts this namespace's role, payment and result objects into the matching belsanix types, and
 * parses a payment result JSON string back into a PayResult.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using belsanix;

namespace ZALRARIX
{
    class TransformsEntityUtils : Singleton<TransformsEntityUtils>
    {
        /// <summary>
        /// Fills the role through string keys: the two ids become strings, other values go in as
        /// they are, and roleVipLevel and roleSex are stored under vipLevel and gender.
        /// </summary>
        internal belsanix.RoleInfo TransRoleInfoToWhaleRoleInfo(RoleInfo roleInfo)
        {
            return new belsanix.RoleInfo
            {
                ["roleId"] = roleInfo.roleId.ToString(),
                ["roleName"] = roleInfo.roleName,
                ["roleLevel"] = roleInfo.roleLevel,
                ["serverId"] = roleInfo.serverId.ToString(),
                ["serverName"] = roleInfo.serverName,
                ["vipLevel"] = roleInfo.roleVipLevel,
                ["gender"] = roleInfo.roleSex,
            };
        }

        /// <summary>
        /// orderNo fills both CpTradeNo and GameTradeNo, and amount becomes Money.
        /// </summary>
        internal belsanix.PayInfo TransPayInfoToWhalePayInfo(PayInfo payInfo)
        {
            return new belsanix.PayInfo
            {
                ProductId = payInfo.productInfo.productId,
                CpTradeNo = payInfo.orderNo,
                GameTradeNo = payInfo.orderNo,
                Money = payInfo.amount,
                Currency = payInfo.currencyName
            };
        }

        /// <summary>
        /// Copies the six result fields one for one, with no conversion.
        /// </summary>
        internal belsanix.PayResult TransPayResultToWhalePayResult(PayResult payResult)
        {
            return new belsanix.PayResult
            {
                Code = payResult.Code,
                Msg = payResult.Msg,
                GameTradeNo = payResult.GameTradeNo,
                XgTradeNo = payResult.XgTradeNo,
                ChannelCode = payResult.ChannelCode,
                ChannelMsg = payResult.ChannelMsg
            };
        }

        /// <summary>
        /// Both keys must be present: a missing key throws KeyNotFoundException and a null value
        /// throws on ToString. ResultCode may be a number or a numeric string.
        /// </summary>
        internal PayResult TransJsonToPayResult(string payResultJson)
        {
            Dictionary<string, object> jsonObj = JsonParser.DecodeJsonString1(payResultJson);
            // Only Code and Msg are set; the other fields stay as the constructor leaves them.
            PayResult payResult = new PayResult();
            // If the parser yields a double, Convert.ToInt32 rounds to the nearest even integer,
            // so 2.5 becomes 2; a non-numeric string throws FormatException.
            payResult.Code = Convert.ToInt32(jsonObj["ResultCode"]);
            payResult.Msg = jsonObj["ResultMsg"].ToString();
            return payResult;
        }
    }
}
