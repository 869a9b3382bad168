namespace NSEC.ReportTemplate.Leaktrack
{
    /// <summary>
    /// Leaktrack department quarterly statistic class
    /// </summary>
    public class lDept
    {
        //getter and setter for all the fields
        public string deptname      { get; set; }
        public string quarter       { get; set; }
        /// <summary>
        /// Quarter total in GB, rounded to two decimals after summing the users.
        /// </summary>
        public decimal size         { get; set; }
        /// <summary>
        /// Amount of a single user in the department, not a department total.
        /// </summary>
        public decimal lamount      { get; set; }
    }
}
