using System.Collections.Generic;

namespace HyperWebServer.Model.Policy
{
    /// <summary>A policy as sent to terminals; time is "yyyy-MM-dd HH:mm:ss".</summary>
    public class PolicyModel
    {
        public int policy_id { get; set; }
        public int state { get; set; }
        public string name { get; set; }
        public string des { get; set; }
        public string time { get; set; }
        public string additional { get; set; }
        public string common_para { get; set; }
    }

    /// <summary>A row of tbl_policy: one terminal's own policy.</summary>
    public class PolicyInternal1
    {
        public string uid;
        public PolicyModel policyModel = new PolicyModel();
    }

    /// <summary>A row of tbl_policy2: a policy for every terminal (bAllUsers) or for the listed uids.</summary>
    public class PolicyInternal2
    {
        public PolicyModel policyModel = new PolicyModel();
        public bool bAllUsers;
        public List<string> uids = new List<string>();
    }
}
