/*
 * Two plain row holders filled by UserOnlineData: UserTime for one online or offline event with
 * its terminal's details, and Report for one terminal's final state in a summary.
 */
using System;

namespace NSEC.Core2.ReportForm
{
    public class UserTime
    {
        public string Dept { get; set; }

        public string ip { get; set; }

        public string id { get; set; }

        public string uid { get; set; }

        public string Name { get; set; }

        public string Type { get; set; }

        public DateTime Time { get; set; }

    }

    public class Report
    {
        public string deptName { get; set; }

        public string userName { get; set; }

        public string ip { get; set; }

        public string state { get; set; }
    }


}
