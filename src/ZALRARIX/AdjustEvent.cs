/*
 * Describes one tracked event with string fields and two parameter sets held in private
 * dictionaries; the add methods fill only those dictionaries and do not write the
 * CallbackParameters or PartnerParameters strings.
 */
using System;
using System.Collections.Generic;

namespace ZALRARIX
{
    [Serializable]
    public class AdjustEvent
    {
		public void AddCallbackParameter(string key, string value)
        {
            // A null or empty key or value is dropped without an exception, so the caller cannot
            // tell that the pair was skipped.
            if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(value))
            {
                return;
            }
            if (this._callbackParametersDict == null)
            {
                this._callbackParametersDict = new Dictionary<string, string>();
            }
            // A repeated key is ignored and the first value is kept; for example, adding
            // ("level","3") then ("level","4") leaves "3".
            if (this._callbackParametersDict.ContainsKey(key))
            {
            }
            else
            {
                this._callbackParametersDict.Add(key, value);
            }
        }

		public void AddPartnerParameter(string key, string value)
        {
            if (string.IsNullOrEmpty(key) || string.IsNullOrEmpty(value))
            {
                return;
            }
            if (this._partnerParametersDict == null)
            {
                this._partnerParametersDict = new Dictionary<string, string>();
            }
            if (this._partnerParametersDict.ContainsKey(key))
            {
            }
            else
            {
                this._partnerParametersDict.Add(key, value);
            }
        }

        public string EventToken;

        public string Revenue;

        public string Currency;

        public string CallbackParameters;

        public string PartnerParameters;

        public string OrderId;

        public string CallbackId;

        private Dictionary<string, string> _callbackParametersDict;

        private Dictionary<string, string> _partnerParametersDict;
    }
}
