using System;
using System.Diagnostics;
using System.IO;

namespace NSEC.Core.Models.Others
{
    public class AgentData
    {
        private readonly string configFile = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/') + "\\Config\\ui.cfg";
        public bool isNSEC = true;
        public AgentData()
        {
            isNSEC = File.Exists(configFile);
        }
    }
}
