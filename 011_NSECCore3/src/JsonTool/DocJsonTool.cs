/*
 * Converts a FileInfo to and from a Base64 string that wraps its UTF-8 JSON form, using Json.NET.
 * The output of ToJson is the input that ToObject expects. Neither method throws: each one catches
 * every exception and returns a default instead.
 */
using System;
using System.Text;
using Newtonsoft.Json;
using NSEC.Core2.Views.Ultimate;
using NSEC.Core3.policy2Info;

namespace NSEC.Core3.JsonTool
{
    public class DocJsonTool
    {
        public static FileInfo ToObject(string str)
        {

            FileInfo fileInfo = new FileInfo();
            try
            {
                // A null or malformed Base64 string, or JSON that does not fit FileInfo, throws
                // here. The catch then keeps the empty FileInfo built above.
                fileInfo = JsonConvert.DeserializeObject<FileInfo>(Encoding.UTF8.GetString(Convert.FromBase64String(str)));
            }
            catch
            {

            }
            return fileInfo;
        }
        public static string ToJson(FileInfo fileInfo)
        {

            string jsonNetInfo = string.Empty;
            try
            {
                string jsonMsg = JsonConvert.SerializeObject(fileInfo);
                return Convert.ToBase64String(Encoding.UTF8.GetBytes(jsonMsg));
            }
            catch
            {

            }
            // This is reached only when serialization or encoding threw, so a failure gives the
            // caller an empty string.
            return jsonNetInfo;
        }
    }
}
