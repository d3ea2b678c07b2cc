using System;

namespace ZALRARIX
{
    /// <summary>
    /// Where the maker's services are: the setting XG_SERVICE_URL, else the local stand-in server.
    /// </summary>
    public static class ServiceSettings
    {
        public const string DefaultBaseUrl = "http://127.0.0.1:28888/";

        public static string BaseUrl
        {
            get
            {
                string url = Environment.GetEnvironmentVariable("XG_SERVICE_URL");
                url = string.IsNullOrEmpty(url) ? DefaultBaseUrl : url;
                return url.EndsWith("/") ? url : url + "/";
            }
        }
    }
}
