using System;
using System.Collections.Generic;

namespace NSEC.Core.Models.NetManagement
{
    public class TrustedNetData
    {
        public int count { get; set; }
        public string broken = "0";
        public string warning = "0";
        public List<Detection> detections = new List<Detection>();
    }
    public class Detection : System.EventArgs
    {
        public string name { get; set; }
        public string value { get; set; }
        public string des { get; set; }
    }
    public class DetectionRule
    {
        public string content = "";
        public string des = "";
        public string note = "";
    }
}
