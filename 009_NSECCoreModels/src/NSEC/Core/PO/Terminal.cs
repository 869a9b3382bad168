using System;
using System.Xml;

namespace NSEC.Core.PO
{
    /// <summary>
    /// The console's view of one terminal, read from an item of the server's terminal list
    /// (command 59, OrganizationInfo/Terminals/item).
    /// </summary>
    public class Terminal
    {
        public string uid = "";
        public string ip = "";
        public string userName = "";
        public string deptID = "";
        public string deptName = "";
        public string devicename = "";
        public string version = "";
        public string additional = "";
        public int mark;
        public int status;
        public int system_port;
        public int user_port;
        public int connection_type;
        public DateTime offline_time;

        public static Terminal FromXml(XmlElement item)
        {
            Terminal t = new Terminal();
            t.uid = item.GetAttribute("uid");
            t.ip = item.GetAttribute("ip");
            t.userName = item.GetAttribute("name");
            t.deptID = item.GetAttribute("parent_id");
            t.devicename = item.GetAttribute("device_name");
            t.version = item.GetAttribute("version");
            t.additional = item.GetAttribute("additional");
            int.TryParse(item.GetAttribute("mark"), out t.mark);
            int.TryParse(item.GetAttribute("status"), out t.status);
            int.TryParse(item.GetAttribute("system_port"), out t.system_port);
            int.TryParse(item.GetAttribute("user_port"), out t.user_port);
            int.TryParse(item.GetAttribute("connection_type"), out t.connection_type);
            DateTime.TryParse(item.GetAttribute("offline_time"), out t.offline_time);
            return t;
        }

        private bool Bit(int pos)
        {
            return ((mark >> pos) & 1) == 1;
        }

        public bool IsNISAuth() { return Bit(Mask.BIT_NISAUTH); }
        public bool IsDESAuth() { return Bit(Mask.BIT_DESAUTH); }
        public bool IsDTSAuth() { return Bit(Mask.BIT_DTSAUTH); }
        public bool IsPCLocked() { return Bit(Mask.BIT_LOCK); }

        /// <summary>
        /// A terminal being deleted (either delete bit) is no longer available.
        /// </summary>
        public bool IsUnAvilable() { return Bit(Mask.BIT_DELETE) || Bit(Mask.BIT_DELETE2); }

        /// <summary>
        /// Holds no licence of any kind.
        /// </summary>
        public bool IsPCUnAuth() { return !IsNISAuth() && !IsDESAuth() && !IsDTSAuth(); }
    }

    public class PopupsInfo : ICloneable
    {
        public string title;
        public string content;
        public string uid;
        public PopupsImage image;
        public PopusType type;

        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    public class AlertInfo
    {
        public int id;
        public string uid;
        public string uname;
        public DateTime time;
        public AlertLevel level;
        public AlertState state;
        public string message;
        public int isread;
        public int typemsg;
        public string levelmsg;
    }
}
