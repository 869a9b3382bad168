/*
 * Turns a NetInfo into Base64-encoded UTF-8 JSON and back, using Json.NET. ToObject decodes what
 * ToJson produced. Exceptions in both directions are swallowed and replaced with a default result.
 */
using System;
using System.Text;
using Newtonsoft.Json;
using NSEC.Core2.Views.Ultimate;

namespace NSEC.Core3.JsonTool
{
    public class NetJsonTool
    {
        public static NetInfo ToObject(string str)
        {

            NetInfo netInfo = new NetInfo();
            try
            {
                // Decoding or deserialization errors land in the empty catch, which leaves the
                // fresh NetInfo above as the result.
                netInfo= JsonConvert.DeserializeObject<NetInfo>(Encoding.UTF8.GetString(Convert.FromBase64String(str)));
            }
            catch
            {

            }
            return netInfo;
        }
        public static string ToJson(NetInfo netInfo)
        {

            string jsonNetInfo = string.Empty;
            try
            {
                string jsonMsg = JsonConvert.SerializeObject(netInfo);
                return Convert.ToBase64String(Encoding.UTF8.GetBytes(jsonMsg));
            }
            catch
            {

            }
            // This is reached only when SerializeObject or the encoding threw, so callers see an
            // empty string instead of an error.
            return jsonNetInfo;
        }
    }
}
