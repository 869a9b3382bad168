/*
 * One server entry in LocalConfig.ServerList: its address, address type and saved logins, with
 * selected marking the active server.
 */
using System.Collections.Generic;
using NSEC.Core.Util;

namespace NSEC.Core.Models.Others
{
    public class ServerDao
    {
        public string IPorWID = "127.0.0.1";
        public IPServerType IPorType;
        public List<AdminUserDao> admins = new List<AdminUserDao>();
        public bool selected = false;
    }
}
