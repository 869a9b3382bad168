/*
 * JSON payload with one file_path; opt-in mode serializes only marked properties.
 */
using Newtonsoft.Json;

namespace HyperServer.PO.Record
{
    [JsonObject(MemberSerialization.OptIn)]
    public class EfficiencyContentFile
    {
        [JsonProperty(PropertyName = "file_path")]
        public string file_path { set; get; }
    }
}
