using System;
using System.Collections.Generic;
using UnityEngine;
using belsanix;

namespace ZALRARIX
{
    /// <summary>
    /// The three ToWhale methods copy fields one to one. A null argument throws, and a field added
    /// to either type is not carried over until it is listed here.
    /// </summary>
    class TransformsEntityUtils : Singleton<TransformsEntityUtils>
    {
        internal belsanix.RoleInfo TransRoleInfoToWhaleRoleInfo(RoleInfo roleInfo)
        {
            return new belsanix.RoleInfo
            {
                _roleId = roleInfo.RoleId,
                _roleName = roleInfo.RoleName,
                _roleLevel = roleInfo.RoleLevel,
                _serverId = roleInfo.ServerId,
                _serverName = roleInfo.ServerName,
                _vipLevel = roleInfo.VipLevel,
                _profession = roleInfo.Profession,
                _professionId = roleInfo.ProfessionId,
                _gender = roleInfo.Gender,
            };
        }

        internal belsanix.PayInfo TransPayInfoToWhalePayInfo(PayInfo payInfo)
        {
            return new belsanix.PayInfo
            {
                _extension = payInfo.Extension,
                _notifyUrl = payInfo.NotifyUrl,
                _productCount = payInfo.ProductCount,
                _productId = payInfo.ProductId,
                _productDesc = payInfo.ProductDesc,
                _productName = payInfo.ProductName,
                _productPrice = payInfo.ProductPrice,
                _totalPrice = payInfo.TotalPrice,
                _ucid = payInfo.Ucid,
                _vcName = payInfo.VCName,
                _currencyId = payInfo.CurrencyID
            };
        }

        internal belsanix.PayResult TransPayResultToWhalePayResult(PayResult payResult)
        {
            return new belsanix.PayResult
            {
                _Extension = payResult.Extension,
                _ResultCode = payResult.ResultCode,
                _ResultMsg = payResult.ResultMsg,
                _TxnType = payResult.TxnType
            };
        }

        /// <summary>
        /// Every key must be present: a missing key throws KeyNotFoundException and a null value
        /// throws on ToString. ResultCode may be a number or a numeric string.
        /// </summary>
        internal PayResult TransJsonToPayResult(string payResultJson)
        {
            Dictionary<string, object> jsonObj = JsonParser.DecodeJsonString1(payResultJson);
            string extension = jsonObj["Extension"].ToString();
            long resultCode = Convert.ToInt64(jsonObj["ResultCode"]);
            string resultMsg = jsonObj["ResultMsg"].ToString();
            string txnType = jsonObj["TxnType"].ToString();

            return new PayResult(extension, resultCode, resultMsg, txnType);
        }
    }
}
