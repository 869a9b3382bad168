namespace HyperServer.TCPServer.RequestHandler.DLP.PO
{
    /// <summary>A protected application rule (tbl_des_apps).</summary>
    public class DESApp
    {
        public string guid;
        public string des;
        public string process;
        public string sha256_official;
        public string sha256;
        public int validation_type;
        public string control_attributes;
        public string l1_ctrl;
        public string l2_ctrl;
        public string custom_excpath;
        public int ruletype;
    }

    /// <summary>A protected software (tbl_des_softs).</summary>
    public class DESSoft
    {
        public string guid;
        public string appGuids;
        public string cryptSuffix;
        public string r3SubApps;
    }

    /// <summary>A disk-encryption task (tbl_des_tasks).</summary>
    public class DiskCryptTask
    {
        public string guid;
        public int type;
        public string additional;
        public string date;
    }

    /// <summary>A terminal's progress on a disk-encryption task (tbl_des_tasks_process).</summary>
    public class DESTasksProcess
    {
        public string guid;
        public string uid;
        public string begin_time;
        public string end_time;
        public int state;
        public int progress;
        public string update_time;
    }
}
