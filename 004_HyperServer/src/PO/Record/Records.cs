namespace HyperServer.PO.Record
{
    /// <summary>
    /// A device present on a terminal (tbl_system_device).
    /// </summary>
    public class SystemDevice
    {
        public string uid;
        public string class_type;
        public string description;
        public string hwID;
        public string devconProvider;
        public string devconService;
    }

    /// <summary>
    /// A power event of a terminal (tbl_system_powerlog: id is the event type).
    /// </summary>
    public class PowerEvent
    {
        public string uid;
        public int id;
        public string time;
    }

    /// <summary>
    /// One run of a program on a terminal (tbl_app_log).
    /// </summary>
    public class APPLog
    {
        public string uid;
        public string time;
        public int pid;
        public string sha256;
        public string file;
        public string start_time;
        public string exit_time;
    }

    // Record kinds an agent's record upload carries (TerminalRecord); the server keeps no table of
    // them here, so they are held as the XML they came in.
    public class WebRecord { public string uid; public string xml; }
    public class MailRecord { public string uid; public string xml; }
    public class PrintRecord { public string uid; public string xml; }
    public class ClipboardRecord { public string uid; public string xml; }
    public class ScreenVideo { public string uid; public string xml; }
    public class UnAuthedConnection { public string uid; public string xml; }
    public class POSTInfo { public string uid; public string xml; }
    public class KeyboardRecord { public string uid; public string xml; }
    public class WebOperateRecord { public string uid; public string xml; }
}
