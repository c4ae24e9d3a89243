/*
 * Fetches a URL with an HTTP GET and parses the whole response body as one JSON object into a
 * string-keyed dictionary.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using Newtonsoft.Json;

namespace QueuingManager.common
{
    public class HttpRequestUtils
    {
        /// <summary>
        /// GETs the url and returns its JSON answer. A failed request throws.
        /// </summary>
        public Dictionary<string, object> GetFunction(string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                // Nested objects and arrays come back as JObject and JArray values, not as
                // dictionaries or lists.
                return JsonConvert.DeserializeObject<Dictionary<string, object>>(reader.ReadToEnd());
            }
        }
    }
}
