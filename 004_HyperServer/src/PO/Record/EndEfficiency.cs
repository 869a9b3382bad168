/*
 * JSON reply with a code and a message. The constructor sets code to 500, so a reply reports 500
 * unless code is changed.
 */
using Newtonsoft.Json;

namespace HyperServer.PO.Record
{
    [JsonObject(MemberSerialization.OptIn)]
    public class EndEfficiency
    {
        public EndEfficiency()
        {
            this.code = 500;
        }

        [JsonProperty(PropertyName = "code")]
        public int code { set; get; }

        [JsonProperty(PropertyName = "msg")]
        public string msg { set; get; }
    }
}
