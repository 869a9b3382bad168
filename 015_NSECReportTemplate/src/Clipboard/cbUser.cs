/*
 * Plain data holders: cbUser is one per-uid report row with its event count, and cbDept is one
 * department's summed count for one quarter.
 */
using System;

namespace NSEC.ReportTemplate.Clipboard
{
    public class cbUser
    {
        public String uid { get; set; }
        public String ip { get; set; }
        public String username { get; set; }
        public String deptname { get; set; }
        public Decimal amount { get; set; }
    }

    public class cbDept
    {
        public String deptname { get; set; }
        public string quarter { get; set; }
        public Decimal amount { get; set; }
    }
}
