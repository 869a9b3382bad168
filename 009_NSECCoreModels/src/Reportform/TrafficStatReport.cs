/*
 * Builds a per-user network traffic report. A SQL query sums upload and download bytes per uid
 * from tbl_stat_traffic over a chosen period, and each row is then matched to its terminal record
 * in TerminalPool. Rows the current token may not see are dropped. The rows that remain become
 * TrafficData entries, and once reading ends each entry gets its percentage share of their
 * combined total. The pooled DBCPool connection is released in the finally block whether or not
 * the query succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;

using Common.Config;
using NSEC.Util;
using MySql.Data.MySqlClient;
using Common.DB;
using NSEC.Core.Services;
using NSEC.Core.Models.Monitor;

namespace NSEC.Core.Models.Reportform
{
    public static class TrafficStatReport
    {
        /// <summary>
        /// Returns one entry per visible uid with traffic in the period. Exceptions from the query
        /// are swallowed, so a failure yields an empty or partial list.
        /// </summary>
        public static List<TrafficData> GetTrafficData(int date, OperBackgroundPara para)
        {
            List<TrafficData> list = new List<TrafficData>();
            MySqlCommand mycommand = new MySqlCommand();
            StringBuilder sb = new StringBuilder();
            sb.Append(@" SELECT uid,SUM(up)up,SUM(down)down,(SUM(up)+SUM(down))total FROM tbl_stat_traffic WHERE");

            // Period codes: 0 is today, 1 is the last three days including today, 2 is the last
            // seven days including today, 3 is the last month, 4 is the previous calendar month,
            // and 5 is para's inclusive Timestart to Timeend range, optionally limited to para's
            // uids.
            switch (date)
            {
                case 0:
                    sb.Append(@" DATE_SUB(CURDATE(), INTERVAL 0 DAY) <= date(date)");
                    break;
                case 1:
                    sb.Append(@" DATE_SUB(CURDATE(), INTERVAL 2 DAY) <= date(date)");
                    break;
                case 2:
                    sb.Append(@" DATE_SUB(CURDATE(), INTERVAL 6 DAY) <= date(date)");
                    break;
                case 3:
                    sb.Append(@" DATE_SUB(CURDATE(), INTERVAL 1 MONTH) <= date(date)");
                    break;
                case 4:
                    // PERIOD_DIFF equal to 1 keeps only the month before the current one; for
                    // example, current month 7 matches rows from month 6.
                    sb.Append(@" PERIOD_DIFF(DATE_FORMAT(NOW(),'%Y%m'),DATE_FORMAT(date,'%Y%m')) = 1");
                    break;
                case 5:
                    //指定ユーザ
                    if (para.Uids != null && para.Uids.Count > 0)
                    {
                        sb.Append(@" uid IN ( ");
                        for (int i = 0; i < para.Uids.Count; i++)
                        {
                            // Three uids produce "uid IN ( @UserID0,@UserID1,@UserID2 )", and each
                            // placeholder gets its own parameter.
                            sb.Append(i == para.Uids.Count - 1 ? String.Format("@UserID{0} )", i) : String.Format("@UserID{0},", i));
                            mycommand.Parameters.AddWithValue("@UserID" + i, para.Uids[i]);
                        }
                        sb.Append(@" AND");
                    }
                    //日期指定
                    sb.Append(@" date >= @start AND date <= @end");
                    mycommand.Parameters.AddWithValue("@start", para.Timestart);
                    mycommand.Parameters.AddWithValue("@end", para.Timeend);
                    break;
                default: break;
            }

            sb.Append(@" GROUP BY uid");

            double total = 0;

            MySqlConnection curConn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            try
            {
                mycommand.CommandText = sb.ToString();
                mycommand.Connection = curConn;

                using (MySqlDataReader reader = mycommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        try
                        {
                            // Rows whose uid is unknown to TerminalPool are skipped, and so is any
                            // row whose conversion throws, because the per-row catch moves on.
                            Core.PO.Terminal user = TerminalPool.GetInstance().GetComputer(reader["uid"].ToString());
                            if (user != null)
                            {
                                // A non-super-admin with a non-empty Orgs list sees only terminals
                                // whose deptID is in that list. A null or empty Orgs list leaves
                                // every row visible.
                                if (!AppProfile.Token.SuperAdmin)
                                {
                                    if (AppProfile.Token.Orgs != null && AppProfile.Token.Orgs.Count > 0)
                                    {
                                        if (!AppProfile.Token.Orgs.Contains(user.deptID))
                                        {
                                            continue;
                                        }
                                    }
                                }
                                TrafficData data = new TrafficData();
                                data.uid = user.uid;
                                data.dept = user.deptName;
                                data.name = user.userName;
                                data.ip = user.ip;
                                data.upNumber = Convert.ToDouble(reader["up"]);
                                data.downNumber = Convert.ToDouble(reader["down"]);
                                data.totalNumber = Convert.ToDouble(reader["total"]);
                                data.up = Core.Util.CommonUtil.GetFlowData(data.upNumber);
                                data.down = Core.Util.CommonUtil.GetFlowData(data.downNumber);
                                data.total = Core.Util.CommonUtil.GetFlowData(Convert.ToDouble(reader["total"]));
                                data.totalTmp = Convert.ToDouble(reader["total"]);
                                // Only rows that pass the lookup and permission checks are summed,
                                // so the shares are relative to what this user can see.
                                total += data.totalTmp;
                                list.Add(data);
                            }
                        }
                        catch { }
                    }
                    reader.Close();
                }
            }
            catch { }
            finally
            {
                mycommand.Dispose();
                sb = null;
                DBCPool.GetInstance().ReleaseConnection(curConn);
            }

            // The fraction is rounded to three decimals and then scaled to percent. For example,
            // 250 of 1000 gives 25, and 1 of 3 gives 0.333, or about 33.3. When the total is zero,
            // every rate stays 0.
            if (total > 0)
            {
                foreach (TrafficData data in list)
                {
                    double rate = data.totalTmp / total;
                    data.rate = Math.Round(rate, 3) * 100;
                }
            }

            return list;
        }
    }

    /// <summary>
    /// One report row. up, down and total hold display strings from CommonUtil.GetFlowData, while
    /// the Number fields and totalTmp keep the raw sums.
    /// </summary>
    public class TrafficData
    {
        public string dept { get; set; }
        public string name { get; set; }
        public string ip { get; set; }
        public string uid { get; set; }
        public string up { get; set; }
        public string down { get; set; }
        public string total { get; set; }
        public double totalTmp { get; set; }
        public double rate { get; set; }
        public double upNumber { get; set; }
        public double downNumber { get; set; }
        public double totalNumber { get; set; }
    }
}
