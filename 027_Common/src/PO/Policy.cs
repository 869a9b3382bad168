namespace Common.PO
{
    /// <summary>
    /// One policy as a terminal gets it: a tbl_policy2 row that names the terminal (or all), or a
    /// tbl_policy row of that terminal.
    /// </summary>
    public class Policy
    {
        public int policy_id;
        /// <summary>0 = off.</summary>
        public int state;
        /// <summary>update_date as "yyyy-MM-dd HH:mm:ss".</summary>
        public string time;
        public string additional;
        public string common_para;
    }
}
