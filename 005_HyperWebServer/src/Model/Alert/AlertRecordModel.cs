/*
 * Defines two alert shapes with the same fields. One is a database-side record that also carries a
 * numeric id. The other is a JSON-facing class whose keys are pinned by JsonProperty attributes.
 */
using Newtonsoft.Json;

namespace HyperWebServer.Model.Alert
{
    public class AlertRecordModel
    {
        public AlertRecordModel()
        {
            // Only title defaults to an empty string; the other string members stay null until
            // they are set.
            title = "";
        }

        public int id { get; set; }
        public string message_id { get; set; }
        public string uid { get; set; }
        public string time { get; set; }
        public AlarmType type { get; set; }
        public AlarmLevel level { get; set; }
        public AlarmState state { get; set; }
        public string title { get; set; }
        public string message { get; set; }

        public string typemsg { get; set; }
        public string levelmsg { get; set; }
        public int isread { get; set; }

        public string uname { get; set; }
    }

    /// <summary>
    /// Serialization counterpart of AlertRecordModel, with the same constructor default for title
    /// but without the id.
    /// </summary>
    public class AlertInterface
    {
        public AlertInterface()
        {
            title = "";
        }

        /// <summary>
        /// Pinning the names keeps the serialized keys stable even if a property is renamed.
        /// </summary>
        [JsonProperty("message_id")]
        public string message_id { get; set; }
        [JsonProperty("uid")]
        public string uid { get; set; }
        [JsonProperty("time")]
        public string time { get; set; }
        [JsonProperty("type")]
        public AlarmType type { get; set; }
        [JsonProperty("level")]
        public AlarmLevel level { get; set; }
        [JsonProperty("state")]
        public AlarmState state { get; set; }
        [JsonProperty("title")]
        public string title { get; set; }
        [JsonProperty("message")]
        public string message { get; set; }
        [JsonProperty("typemsg")]
        public string typemsg { get; set; }
        [JsonProperty("levelmsg")]
        public string levelmsg { get; set; }
        [JsonProperty("isread")]
        public int isread { get; set; }
        [JsonProperty("uname")]
        public string uname { get; set; }
    }
}
