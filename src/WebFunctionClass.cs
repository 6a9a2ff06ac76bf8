using System;
using System.Configuration;
using System.Diagnostics;
using System.Net;
using Newtonsoft.Json;

namespace OutlookNExpress
{
    internal static class WebFunctionClass
    {
        // Base address of the licence server, from App.config
        public static readonly string ServerURL = ConfigurationManager.AppSettings["LicenceServerURL"];

        public class ActiveObj
        {
            public string Email { get; set; }
            public string ProductCode { get; set; }
            public string KeyCode { get; set; }
            public string HddID { get; set; }
            public string MacID { get; set; }
            public string ProcID { get; set; }
        }

        public class MessageStatus
        {
            public string Data { get; set; }
        }

        /// <summary>
        /// Posts value as JSON to the licence server's path; returns the answer, or the exception's text
        /// </summary>
        public static string SourceContains(string path, object value)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Headers[HttpRequestHeader.ContentType] = "application/json";
                    return client.UploadString(ServerURL + path, JsonConvert.SerializeObject(value));
                }
            }
            catch (Exception ex)
            {
                return ex.ToString();
            }
        }

        /// <summary>
        /// Opens the address in the user's browser
        /// </summary>
        public static void URLOPEN(string url)
        {
            Process.Start(url);
        }
    }
}
