/*
 * Holds one terminal's progress on one distribution task, filled from a row of the query in
 * DistributionProcessInfo.GetProcesses.
 */
using NSEC.Core.Util;
using System;
using System.Data;

namespace NSEC.Core.Models.Operations
{
    public class DistributionProcessData
    {
        public DistributionProcessData()
        {
        }

        public DistributionProcessData(DataRow dr)
        {
            // Any read or cast failure is swallowed, which leaves the fields from that column
            // onward at their defaults.
            try
            {
                this.Guid = dr["guid"].ToString();
                this.Uid = dr["uid"].ToString();
                this.BeginTime = dr["begin_time"].ToString();
                this.EndTime = dr["end_time"] == null || dr["end_time"] == DBNull.Value ? string.Empty : dr["end_time"].ToString();
                this.State = (DownloadProgress)Convert.ToInt32(dr["state"]);
                // DataRow column lookup ignores case, so this finds the filesource alias of the
                // query; a DBNull source falls back to the server label.
                this.FileSource = dr["FileSource"] == DBNull.Value ? "服务器" : dr["FileSource"].ToString();
            }
            catch { }
        }

        public string Guid;

        public string Uid;

        public DownloadProgress State { get; set; }

        public string StateDes { get; set; }

        public string Dept { get; set; }

        public string Uname { get; set; }

        public string BeginTime { get; set; }

        public string EndTime { get; set; }

        public string FileSource { get; set; }

        public string ip { get; set; }

        public int Rank;
    }
}
