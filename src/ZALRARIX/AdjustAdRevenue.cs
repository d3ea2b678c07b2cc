/*
 * Collects ad revenue data for one report: plain string fields, plus two key-value parameter sets
 * that are each rebuilt as a JSON string with LitJson every time a pair is added.
 */
using System.Collections.Generic;

namespace ZALRARIX
{
    /// <summary>
    /// The parameters are kept in the dictionaries and carried as JSON in the public string fields.
    /// </summary>
    public class AdjustAdRevenue
    {
		public void AddCallbackParameter(string key, string value)
        {
            // The dictionary is created on first use, so until a pair is added both it and
            // CallbackParameters stay null.
            if (_callbackParametersDict == null)
            {
                _callbackParametersDict = new Dictionary<string, string>();
            }
            // Indexer assignment overwrites a repeated key, so the last value wins, unlike
            // AdjustEvent, which keeps the first.
            _callbackParametersDict[key] = value;
            CallbackParameters = LitJson.JsonMapper.ToJson(_callbackParametersDict);
        }

		public void AddPartnerParameter(string key, string value)
        {
            if (_partnerParametersDict == null)
            {
                _partnerParametersDict = new Dictionary<string, string>();
            }
            _partnerParametersDict[key] = value;
            PartnerParameters = LitJson.JsonMapper.ToJson(_partnerParametersDict);
        }

        public string Source;

        public string Revenue;

        public string Currency;

        public string AdImpressionsCount;

        public string AdRevenueNetwork;

        public string AdRevenueUnit;

        public string AdRevenuePlacement;

        private Dictionary<string, string> _callbackParametersDict;

        private Dictionary<string, string> _partnerParametersDict;

        public string CallbackParameters;

        public string PartnerParameters;
    }
}
