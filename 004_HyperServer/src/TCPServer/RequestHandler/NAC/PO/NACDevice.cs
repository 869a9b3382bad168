using System;

namespace HyperServer.TCPServer.RequestHandler.NAC.PO
{
    /// <summary>
    /// activity_time is filled only on the NACDevices path; the other path leaves it at DateTime's
    /// default.
    /// </summary>
    class NACDevice
    {
        public string id;
        public string name;
        public string description;
        public string mac;
        public string ip;
        public string friendly_name;
        public DateTime activity_time;
    }
}
