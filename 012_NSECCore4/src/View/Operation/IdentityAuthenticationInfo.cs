/*
 * Carries three integer identity-authentication flags and a list of SID strings, round-tripped
 * through JSON by IdentityAuthenticationData. The constructor sets every flag to zero.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace NSEC.Core4.View.Operation
{
    /// <summary>
    /// 身份认证信息
    /// </summary>
    public class IdentityAuthenticationInfo
    {
        public IdentityAuthenticationInfo()
        {
            Offline = 0;
            All_accounts = 0;
            Audit_mode = 0;
            // Starting with an empty list rather than null lets callers add SIDs straight away.
            Sid = new List<String>();
        }

        /// <summary>
        /// 离线
        /// </summary>
        [JsonProperty("Offline")]
        public Int32 Offline { get;  set; }

        //所有用户认证
        [JsonProperty("All_accounts")]
        public Int32 All_accounts { get;  set; }

        //审计账号认证
        [JsonProperty("Audit_mode")]
        public Int32 Audit_mode { get;  set; }

        //SID信息
        [JsonProperty("Sid")]
        public List<string> Sid { get;  set; }
    }
}
