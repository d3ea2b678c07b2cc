/*
 * Implements the channel interface without a platform SDK. Login succeeds at once, and payment
 * only creates an order through APIClient, whose completion leads to the project's pay-succeeded
 * callback. Init, Logout, SwitchAccount and OpenUserCenter do nothing, and GetSdkVersion returns
 * null.
 */
using Questionnaire;
using RalmeRel;
using XGSDK;
using Google.MiniJSON;
using System;
using System.Collections.Generic;
using GPMSDK;
using LitJson;
using Uri = System.Uri;
using ZALRARIX;
using KSVerifyAccountBuilder;
using UnityEngine.Networking;
using XGSDKBuilder;
using KSPCCashier;


namespace ZALRARIX
{
    class XgtestAdapter : IChannelAdapter
    {


        internal override string GetSdkVersion()
        {
            return null;
        }

        internal override void Init()
        {
       
        }

        internal override void Login(Dictionary<string, object> options)
        {
            // No account check happens; LoginSuccess is called directly and the options are not
            // read.
            LoginSuccess();
        }

        internal override void Logout(bool needReLogin)
        {
       
        }

        internal override void Pay(PayInfo payInfo)
        {
            currentPayInfo = payInfo;
            OrderRequest createOrderRequest = new OrderRequest();
            createOrderRequest.channelId = XGChannelInfo.XG_CHANNEL_ID;
            createOrderRequest.roleId = payInfo.roleInfo.roleId;
            createOrderRequest.roleName = payInfo.roleInfo.roleName;
            createOrderRequest.serverCode = payInfo.roleInfo.zoneId;
            createOrderRequest.amount = payInfo.amount;
            createOrderRequest.cpOrderNo = payInfo.orderNo;
            createOrderRequest.productId = payInfo.productInfo.productId;
            createOrderRequest.productName = payInfo.productInfo.productName;
            createOrderRequest.exchangeRation = payInfo.rmbRatio;
            createOrderRequest.gameCurrencyName = payInfo.currencyName;
            // The request is built like Pc_evrozoAdapter's, but without the extendParams entries.
            APIClient.GetInstance().CreateOrder(createOrderRequest, __CreateOrderResponse);
        }
        
        public void __CreateOrderResponse(PayInfo payInfo, CreateOrderResponse response)
        {
            // Neither payInfo nor the response state is read, so each completed CreateOrder leads
            // to the pay-succeeded callback.
            ProjectGlobalManager.Instance.paySucceededCallback();
        }

        internal override void SwitchAccount()
        {
            
        }

        internal override void OpenUserCenter()
        {
        }
    }

}
