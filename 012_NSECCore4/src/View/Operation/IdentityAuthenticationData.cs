/*
 * Converts identity-authentication settings to and from a Base64 string. GetAdditional serializes
 * to JSON, encodes it as UTF-8, then as Base64. GetInfo undoes these steps in reverse, so each
 * method's output is the other's input.
 */
using Newtonsoft.Json;
using System;
using System.Text;

namespace NSEC.Core4.View.Operation
{
    /// <summary>
    /// 身份认证反序列化
    /// </summary>
    public class IdentityAuthenticationData
    {
        /// <summary>
        /// 得到信息
        /// </summary>
        public static IdentityAuthenticationInfo GetInfo(String additional)
        {
            // Input that is not valid Base64 makes Convert.FromBase64String throw a
            // FormatException.
            String data = ASCIIEncoding.UTF8.GetString(Convert.FromBase64String(additional));
            IdentityAuthenticationInfo info = JsonConvert.DeserializeObject<IdentityAuthenticationInfo>(data);
            return info;
        }

        /// <summary>
        /// 扩展域
        /// </summary>
        public static String GetAdditional(IdentityAuthenticationInfo info)
        {
            // The JSON property names come from the JsonProperty attributes on
            // IdentityAuthenticationInfo.
            String data = JsonConvert.SerializeObject(info);
            return Convert.ToBase64String(ASCIIEncoding.UTF8.GetBytes(data));
        }
    }
}
