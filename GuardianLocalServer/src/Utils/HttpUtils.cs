/*
 * Sends JSON requests with POST, GET or DELETE and parses each response body as a JSON object. All
 * three methods share one static cookie container, so cookies set by any response go out with
 * later requests from any of them, keeping a server session across calls.
 */
using System.IO;
using System.Net;
using NLog;
using Newtonsoft.Json.Linq;

namespace GuardianLocalServer.Utils
{
    class HttpUtils
    {
        private static CookieContainer cookies = new CookieContainer();
        private static readonly Logger log = LogManager.GetCurrentClassLogger();

        public static JObject PostGuardian(string url, JObject data)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.ContentType = "application/json";
            request.Method = "POST";
            request.KeepAlive = true;
            request.CookieContainer = cookies;

            // StreamWriter.Write(object) writes the JObject's ToString() text, which is indented
            // JSON; disposing the writer closes the request stream before the response is
            // requested.
            using (StreamWriter streamWriter = new StreamWriter(request.GetRequestStream()))
            {
                streamWriter.Write(data);
            }

            // GetResponse throws WebException for error status codes, so only successful responses
            // reach the parser; a body that is not a JSON object makes JObject.Parse throw.
            var response = request.GetResponse();
            using (var streamReader = new StreamReader(response.GetResponseStream()))
            {
                var result = streamReader.ReadToEnd();

                return JObject.Parse(result);
            }
        }


        /// <summary>
        /// Same flow as PostGuardian but with no request body; the ContentType header is still set.
        /// </summary>
        public static JObject GetGuardian(string url)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.ContentType = "application/json";
            request.Method = "GET";
            request.KeepAlive = true;
            request.CookieContainer = cookies;

            var response = request.GetResponse();
            using (var streamReader = new StreamReader(response.GetResponseStream()))
            {
                var result = streamReader.ReadToEnd();

                return JObject.Parse(result);
            }
        }

        /// <summary>
        /// DELETE carrying a JSON body, written the same way as in PostGuardian.
        /// </summary>
        public static JObject DeleteGuardian(string url, JObject data)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.ContentType = "application/json";
            request.Method = "DELETE";
            request.KeepAlive = true;
            request.CookieContainer = cookies;

            using (StreamWriter streamWriter = new StreamWriter(request.GetRequestStream()))
            {
                streamWriter.Write(data);
            }

            var response = request.GetResponse();
            using (var streamReader = new StreamReader(response.GetResponseStream()))
            {
                var result = streamReader.ReadToEnd();

                return JObject.Parse(result);
            }
        }

    }
}
