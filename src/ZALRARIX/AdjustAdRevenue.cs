using System.Collections.Generic;

namespace ZALRARIX
{
    /// <summary>
    /// AddCallbackParameter and AddPartnerParameter here have empty bodies, so calls store nothing
    /// and the private dictionaries stay null; only the public string fields carry data.
    /// </summary>
    public class AdjustAdRevenue
    {
		public void AddCallbackParameter(string key, string value)
        {
        }

		public void AddPartnerParameter(string key, string value)
        {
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
