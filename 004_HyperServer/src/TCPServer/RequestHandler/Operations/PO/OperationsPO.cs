namespace HyperServer.TCPServer.RequestHandler.Operations.PO
{
    /// <summary>A software-distribution task (tbl_om_distribution).</summary>
    public class Distribution_Task
    {
        public string guid;
        public string name;
        public int type;
        public int runas;
        public string raw_name;
        public long size;
        public string dst_path;
        public string uids;
        public string additional;
        public string date;
        public string icon16;
        public string sha256;
    }

    /// <summary>A terminal's progress on a distribution task (tbl_om_distribution_process).</summary>
    public class DistributionTaskState
    {
        public string guid;
        public string uid;
        public string source;
        public string begin_time;
        public string end_time;
        public int state;
    }

    /// <summary>A program installed on a terminal (tbl_om_installed_software / tbl_om_uninstall_software).</summary>
    public class InstalledSoftware
    {
        public string name;
        public string version;
        public string publisher;
        public string install;
        public string installed_time;
        public string size;
        public string help_url;
        public string support_url;
        public string checksum;
        public int state;
    }

    /// <summary>A Windows patch reported by a terminal (tbl_om_patch).</summary>
    public class WindowsPatch_Data
    {
        public string KBID;
        public string VFlags;
        public string Msid;
        public string OS;
        public string installed;
        public string Name;
        public string Date;
        public string Warnlevel;
        public string Suggerstion;
        public string Affects;
        public string Description;
        public string InstallParam;
        public string Exclusive;
        public string Page_CN;
        public string Page_EN;
        public string URL_CN;
        public string URL_EN;
        public string Size_CN;
        public string Size_EN;
        public string MD5_CN;
        public string MD5_EN;
    }

    /// <summary>A patch file to mirror (tbl_om_patch_down).</summary>
    public class WindowsPatchUrl_Data
    {
        public string os;
        public string filename;
        public string url;
        public long size;
    }

    /// <summary>A support ticket (tbl_om_supportticket).</summary>
    public class TicketInfo
    {
        public string id;
        public string uid;
        public int type;
        public string title;
        public string content;
        public string tel;
        public string time;
        public int state;
        public string result;
    }

    /// <summary>A Windows account of a terminal (tbl_om_accounts).</summary>
    public class WindowsAccount
    {
        public string sid;
        public string name;
    }

    /// <summary>An account under identity verification (tbl_om_accounts).</summary>
    public class IdentityAccount
    {
        public string sid;
        public string name;
        public string password;
        public string real_name;
        public bool valid;
        public bool expiration;
        public string expiration_date;
    }
}
