/*
 * JSON payload with a page title and url; opt-in mode serializes only these two marked properties.
 */
using Newtonsoft.Json;

namespace HyperServer.PO.Record
{
    [JsonObject(MemberSerialization.OptIn)]
    public class EfficiencyContentWeb
    {
        [JsonProperty(PropertyName = "title")]
        public string title { set; get; }

        [JsonProperty(PropertyName = "url")]
        public string url { set; get; }
    }
}
