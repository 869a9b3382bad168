/*
 * Holds data types for a leak-tracking report: an empty LeaktrackReport class and
 * LeaKtrackReportInfo, a per-user row of counts by channel plus a total, a rate and a date.
 */
using System;
using MySql.Data.MySqlClient;
using NSEC.Core.Models.NAC;
using NSEC.Core.Util;

namespace NSEC.Core.Models.ReportForm
{
    public class LeaktrackReport
    {
    }

    public class LeaKtrackReportInfo
    {
        /// <summary>
        /// Zeroes the counters explicitly; mailcount is left out but, as an int property, still
        /// starts at 0.
        /// </summary>
        public LeaKtrackReportInfo()
        {
            this.allcount = 0;
            this.imcount = 0;
            this.webcount = 0;
            this.netdiskcount = 0;
            this.udiskcount = 0;
            this.othercount = 0;
        }

        public int id { get; set; }
        public string uid { get; set; }
        public string username { get; set; }
        public string deptid { get; set; }
        public string ip { get; set; }
        public string Dept { get; set; }
        public int imcount { get; set; }
        public int mailcount { get; set; }
        public int webcount { get; set; }
        public int netdiskcount { get; set; }
        public int udiskcount { get; set; }
        public int othercount { get; set; }
        public int allcount { get; set; }
        public double rate { get; set; }
        public DateTime date { get; set; }
    }
}
