using System.Collections.Generic;

namespace HyperServer.TCPServer.RequestHandler.Net.PO
{
    /// <summary>
    /// This holds one policy entry; assigned is an int flag kept as it is stored.
    /// </summary>
    class IPSecPolicy
    {
        public string guid;
        public string name;
        public string des;
        public string modify_time;
        public int assigned;
    }

    /// <summary>
    /// This groups the policies for one client uid.
    /// </summary>
    class IPSecPolicies
    {
        public string uid;
        public List<IPSecPolicy> lstIPSecPolicy = new List<IPSecPolicy>();
    }
}
