/*
 * Plain data holders for account, captcha, login and payment requests and responses, plus two
 * process-wide singletons: the signed-in account and the SDK configuration. Request beans mix
 * public fields with private fields reached only through their Set/Get pairs. BrariRixAccountData
 * moves to and from JSON through Unity's JsonUtility and can be wiped in place. KSConfig also
 * keeps a per-install device id in PlayerPrefs. Neither static Instance is created on demand, so
 * each reads null until something assigns it.
 */
using System.Collections.Generic;

namespace RalmeRel
{
    /// <summary>
    /// The public oldPassword/newPassword/captcha fields and the private m_NewPassword/m_Captcha
    /// values are separate storage, so SetNewPassword does not change newPassword and the reverse.
    /// </summary>
    public class ChangePasswordBean
    {
        public string oldPassword;

        public string newPassword;

        public string captcha;

        private string m_PassportId;
        private string m_NewPassword;
        private string m_Phone;
        private string m_Email;
        private string m_Captcha;
        /// <summary>
        /// Stays false until setAllIsNum is called, whatever the passwords hold.
        /// </summary>
        private bool allIsNumber;

        public void SetPassportId(string passport)
        {
            m_PassportId = passport;
        }

        public string GetPassportId()
        {
            return m_PassportId;
        }

        public void SetNewPassword(string password)
        {
            m_NewPassword = password;
        }

        public string GetNewPassword()
        {
            return m_NewPassword;
        }

        public void SetPhone(string phone)
        {
            m_Phone = phone;
        }

        public string GetPhone()
        {
            return m_Phone;
        }

        public void SetEmail(string email)
        {
            m_Email = email;
        }

        public string GetEmail()
        {
            return m_Email;
        }

        public void SetCaptcha(string captcha)
        {
            m_Captcha = captcha;
        }

        public string GetCaptcha()
        {
            return m_Captcha;
        }

        public void setAllIsNum(string str)
        {
            // Null or empty gives false; "0138" gives true; "12a" gives false. char.IsDigit also
            // accepts Unicode decimal digits outside 0-9, such as Arabic-Indic digits.
            allIsNumber = !string.IsNullOrEmpty(str) && System.Linq.Enumerable.All(str, char.IsDigit);
        }

        public bool isAllIsNumber()
        {
            return allIsNumber;
        }
    }

    public class CreateQrCodeOrderResponse : BaseResponse
    {
        public string failedReason;

        public string qrCode;
        public string orderId;
        public string tradeNo;
        public string gameTradeNo;
        public bool sandbox;
        public string payType;

        public CreateQrCodeOrderResponse()
        {
        }
    }

    /// <summary>
    /// m_Passport is reached only through SetPassport/GetPassport and is separate from the public
    /// phone and captcha fields.
    /// </summary>
    public class ForgotPasswordBean
    {
        public string phone;

        public string captcha;

        private string m_Passport;

        public void SetPassport(string passport)
        {
            m_Passport = passport;
        }

        public string GetPassport()
        {
            return m_Passport;
        }
    }

    /// <summary>
    /// The public phone field and the private m_Phone behind SetPhone are separate values, so
    /// setting one leaves the other unchanged.
    /// </summary>
    public class GetCaptchaBean
    {
        public string type;

        public string phone;

        public string countryCode;

        public string currPageType;

        public string prePageType;

        public string clickPos;

        public string requestPageType;

        private string m_PassportId;
        private string m_Phone;
        private string m_PhoneCountryCode;

        public void SetPassportId(string passportId)
        {
            m_PassportId = passportId;
        }

        public string GetPassportId()
        {
            return m_PassportId;
        }

        public void SetPhone(string phone)
        {
            m_Phone = phone;
        }

        public string GetPhone()
        {
            return m_Phone;
        }

        public void SetPhoneCountryCode(string phoneCountryCode)
        {
            m_PhoneCountryCode = phoneCountryCode;
        }

        public string GetPhoneCountryCode()
        {
            return m_PhoneCountryCode;
        }
    }

    public class GetPlayerStateResponse : BaseResponse
    {
        public string limitSuspiciousFlag;
        public string certification;
        /// <summary>
        /// Held as text here, unlike the int leftSeconds in BrariRixAccountData.
        /// </summary>
        public string leftSeconds;
        public long antiAddictionExpiredTime;

        public GetPlayerStateResponse()
        {
        }
    }

    public class GetSmsCaptchaResponse : BaseResponse
    {
        public string fuzzyMobile;
        public FuzzyMobile[] fuzzyMobileList;

        public GetSmsCaptchaResponse()
        {
        }
    }

    public class Jx3LoginBean
    {
        public string clientVersion;

        public string fromid;

        public string userName;

        public string userPassword;

        public string deviceId;

        public string appVersion;

        public string deviceModel;

        public string channelCode;

        public string loginSequenceId;

        public string openId;

        public string currPageType;

        public string prePageType;

        public string lastPageType;

        /// <summary>
        /// Public despite its prefix, so SetCustomParams and direct field writes change the same
        /// value.
        /// </summary>
        public string m_CustomParams;

        public void SetCustomParams(string customParams)
        {
            m_CustomParams = customParams;
        }

        public string GetCustomParams()
        {
            return m_CustomParams;
        }
    }

    public class BrariRixAccountData : BaseResponse
    {
        public string expId;
        public string passportId;
        public string uid;
        public string token;
        public bool hasBindedPhone;
        public bool hasBindedEmail;
        public bool isBindPhone;
        public bool isBindEmail;
        public string accountType;
        public bool needVerifyIdCard;
        public bool forcedVerifyIdCard;
        public bool canTouristPay;
        public string certification;
        public string fuzzyMobile;
        public bool needUpPsw;
        public string upPswMsg;
        public string faceDetectUrl;
        public int leftSeconds;
        public string idNumber;
        public bool autoLogin;
        public bool isiOSLogin;
        public bool isLoginByQrCode;
        public long loginTimeStamp;
        /// <summary>
        /// Static, so ClearAccountData does not reset it and JsonUtility neither writes nor reads
        /// it.
        /// </summary>
        private static BrariRixAccountData instance;

        /// <summary>
        /// A plain static slot with no lazy creation: it reads null until assigned, and assigning
        /// replaces the shared account for every reader.
        /// </summary>
        public static BrariRixAccountData Instance
        {
            get
            {
                return instance;
            }
            set
            {
                instance = value;
            }
        }

        public void ClearAccountData()
        {
            // The constructor sets nothing, so this object holds every field's default: null
            // strings, false flags, zero numbers.
            BrariRixAccountData empty = new BrariRixAccountData();
            // Copies each public instance field, including public fields inherited from
            // BaseResponse, from the fresh object into this one. The object stays the same, so
            // holders of Instance see the cleared values. Private and static fields keep their
            // values.
            foreach (System.Reflection.FieldInfo field in typeof(BrariRixAccountData).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public))
                field.SetValue(this, field.GetValue(empty));
        }

        public string GetAccountDataJsonString()
        {
            // JsonUtility writes serializable public instance fields, so the static instance is
            // left out.
            return UnityEngine.JsonUtility.ToJson(this);
        }

        public bool IsAdults()
        {
            // The real-name check's answer: "ADULT", "MINOR", or none yet.
            return certification == "ADULT";
        }

        public BrariRixAccountData()
        {
        }

        /// <summary>
        /// The account from its saved JSON; an empty account when there is none.
        /// </summary>
        public static BrariRixAccountData Deserialize(string json)
        {
            // Both null and "" yield a new all-default account, never null. Other text goes
            // straight to FromJson; malformed text is not caught here.
            return string.IsNullOrEmpty(json) ? new BrariRixAccountData() : UnityEngine.JsonUtility.FromJson<BrariRixAccountData>(json);
        }
    }

    public class KSConfig
    {
        public Dictionary<string, object> m_KS_LoginOverConfig;
        /// <summary>
        /// These private settings are reachable only through the matching properties below.
        /// </summary>
        private string serverUrl;
        private string appId;
        private string appKey;
        private string sdkVersion;
        public bool isMultiQuickLoginAccount;
        public bool isMultiConnectPhone;
        public bool isEnableLogStat;
        public string cancelAccountUrl;
        public string publickey;
        public bool forceUpWeakPsw;
        public bool hideAccountPswLogin;
        public bool hideEvrozoTitle;
        public bool enableWeChatSDKPay;
        public bool hideAgreement;
        public string language;
        public List<string> loginType;
        public List<string> payType;
        private bool enableQRLogin;
        private bool isIosLogin;
        private static KSConfig m_Instance;

        /// <summary>
        /// Same pattern as the account singleton: nothing builds it, so callers must assign it
        /// before reading settings.
        /// </summary>
        public static KSConfig Instance
        {
            get
            {
                return m_Instance;
            }
            set
            {
                m_Instance = value;
            }
        }

        public string ServerUrl
        {
            get
            {
                return serverUrl;
            }
            set
            {
                serverUrl = value;
            }
        }

        public string AppId
        {
            get
            {
                return appId;
            }
            set
            {
                appId = value;
            }
        }

        public string AppKey
        {
            get
            {
                return appKey;
            }
            set
            {
                appKey = value;
            }
        }

        public string SdkVersion
        {
            get
            {
                return sdkVersion;
            }
            set
            {
                sdkVersion = value;
            }
        }

        public bool EnableQRLogin
        {
            get
            {
                return enableQRLogin;
            }
            set
            {
                enableQRLogin = value;
            }
        }

        public bool IsIosLogin
        {
            get
            {
                return isIosLogin;
            }
            set
            {
                isIosLogin = value;
            }
        }

        public string GetDeviceId()
        {
            // Made once per install and kept in the player's prefs.
            string id = UnityEngine.PlayerPrefs.GetString("KSDeviceId", "");
            // An empty result covers both a missing key and a stored empty string; either case
            // makes a new id.
            if (id.Length == 0)
            {
                // Format "N" gives 32 hex digits with no hyphens, for example a value of 32
                // characters in [0-9a-f].
                id = System.Guid.NewGuid().ToString("N");
                UnityEngine.PlayerPrefs.SetString("KSDeviceId", id);
                // Writes prefs to storage now, so the id survives even if the app later ends
                // without a normal quit.
                UnityEngine.PlayerPrefs.Save();
            }
            return id;
        }
    }
}
