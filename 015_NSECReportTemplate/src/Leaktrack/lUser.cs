namespace NSEC.ReportTemplate.Leaktrack
{
    /// <summary>
    /// Leaktrack user statistic class
    /// </summary>
    public class lUser
    {
        //getter and setter for all the fields
        public string uid           { get; set; }
        public string ip            { get; set; }
        public string username      { get; set; }
        public string deptname      { get; set; }
        /// <summary>
        /// Number of leak events for this uid in the chosen months.
        /// </summary>
        public int amount           { get; set; }
        /// <summary>
        /// Summed data size in MB, rounded to 2 decimals.
        /// </summary>
        public decimal size         { get; set; }
    }
}
