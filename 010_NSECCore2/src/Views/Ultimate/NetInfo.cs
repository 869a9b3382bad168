using System.Collections.Generic;

namespace NSEC.Core2.Views.Ultimate
{
    /// <summary>
    /// The network-control policy (general, web, IM, mail and outgoing-file pages), kept in the
    /// policy's additional field as Base64 JSON by NSEC.Core3.JsonTool.NetJsonTool. One part per
    /// page of 020's NetCtrlView (pages "1" to "4").
    /// </summary>
    public class NetInfo
    {
        public NetCtrlItem Browse { get; set; } = new NetCtrlItem();
        public NetCtrlItem Im { get; set; } = new NetCtrlItem();
        public NetCtrlItem Mail { get; set; } = new NetCtrlItem();
        public NetCtrlItem Document { get; set; } = new NetCtrlItem();
    }

    /// <summary>
    /// One page of the network-control policy: record the activity (Monitor 1), block the listed
    /// entries (Ban 1), and the entries (sites, IM programs, mail addresses, file types).
    /// </summary>
    public class NetCtrlItem
    {
        public int Monitor { get; set; }
        public int Ban { get; set; }
        public List<string> List { get; set; } = new List<string>();
    }
}
