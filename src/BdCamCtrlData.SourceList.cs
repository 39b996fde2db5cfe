/*
 * Asks a local HTTP service for its source list as JSON and turns each entry into a slash-joined
 * "host_name/version/ip/format" string. The request and body read block on their tasks. Any
 * failure in the request or parse leaves only the placeholder entry in the list.
 */
namespace Zalbevan.LanleTec
{
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Threading.Tasks;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    public partial class BdCamCtrlData
    {
        public List<string> GetSourceList()
        {
            var sourceList = new List<string>();

            dynamic jsonObj = null;
            HttpResponseMessage response;
            Task<string> json;

            string sData = "";
            HttpClient httpClient = new HttpClient();
            httpClient.BaseAddress = new Uri("http://localhost:7080/?cmd=source&subcmd=list");
            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

            try
            {
                // Result blocks the calling thread until the reply arrives, and any exception it
                // raises is caught below.
                response = httpClient.GetAsync(httpClient.BaseAddress).Result;
                json = response.Content.ReadAsStringAsync();

                // A reply whose top level is not a JSON object throws here and so ends in the
                // catch.
                jsonObj = JsonConvert.DeserializeObject<JObject>(json.Result);
            }
            catch (Exception)
            {
                jsonObj = null;
            }
            httpClient.Dispose();

            // This placeholder is always at index 0, so two reported sources give a three-entry
            // list.
            sourceList.Add("None/-1/None/None");

            // The null checks stop the loop when the request or parse failed or the reply has no
            // "sources".
            for (int i = 0; jsonObj != null && jsonObj["sources"] != null && i < jsonObj["sources"].Count; i++)
            {
                sData = jsonObj["sources"][i]["host_name"] + "/" + jsonObj["sources"][i]["version"] + "/" + jsonObj["sources"][i]["ip"] + "/" + jsonObj["sources"][i]["format"];
                sourceList.Add(sData);
            }

            return sourceList;
        }
    }
}
