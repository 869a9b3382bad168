/*
 * Builds a per-terminal print report from tbl_print for a chosen time window. GetPrintInfos
 * assembles a parameterised query that, per uid, sums printed pages and counts print records. It
 * joins each uid with terminal details from TerminalPool and filters by the caller's departments.
 * It then hands the list to Getdata, which fills each row's Rate as its percentage of all print
 * records. The date codes 0 to 5 select today, the last three days, the last seven days, the last
 * month, the previous calendar month, or the para.Timestart..para.Timeend range, the last
 * optionally narrowed to para.Uids.
 */
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Core;
using NSEC.Core.Models.Monitor;
using NSEC.Core.PO;
using NSEC.Core.Services;
using NSEC.Core.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace NSEC.Core2.Views.ReportForm
{
    public class Printinfo
    {
        public string Uid { get; set; }
        public string Uname { get; set; }
        public string Dept { get; set; }
        public string IP { get; set; }
        public int Page { get; set; }
        public int Count { get; set; }
        public double Rate { get; set; }
        public DateTime Date { get; set; }

        /// <summary>
        /// date is the window code, not a date; para supplies uids and the range only for code 5.
        /// </summary>
        public static List<Printinfo> GetPrintInfos(int date, OperBackgroundPara para)
        {

            List<Printinfo> list = new List<Printinfo>();
            MySqlCommand cmd = new MySqlCommand();
            StringBuilder builder = new StringBuilder();
            // count here is the number of tbl_print rows per uid, so Count holds print jobs and
            // Page the summed pages.
            builder.Append("select uid,SUM(page) as page,Count(uid) as count,date FROM tbl_print WHERE");
            switch (date)
            {
                case 0:
                    builder.Append(" DATE_SUB(CURDATE(), INTERVAL 0 DAY) <= date(date)");
                    break;
                case 1:
                    builder.Append(" DATE_SUB(CURDATE(), INTERVAL 2 DAY) <= date(date)");
                    break;
                case 2:
                    builder.Append(" DATE_SUB(CURDATE(), INTERVAL 6 DAY) <= date(date)");
                    break;
                case 3:
                    builder.Append(" DATE_SUB(CURDATE(), INTERVAL 1 MONTH) <= date(date)");
                    break;
                case 4:
                    builder.Append(" PERIOD_DIFF(DATE_FORMAT(NOW(),'%Y%m'),DATE_FORMAT(date,'%Y%m')) = 1");
                    break;
                case 5:
                    {
                        if (para.Uids != null && para.Uids.Count > 0)
                        {
                            builder.Append(" uid IN ( ");
                            for (int j = 0; j < para.Uids.Count; j++)
                            {
                                // For uids ["a","b"] the loop writes " uid IN ( @UserID0,@UserID1
                                // )" and binds each placeholder to its uid.
                                builder.Append((j == para.Uids.Count - 1) ? string.Format("@UserID{0} )", j) : string.Format("@UserID{0},", j));
                                cmd.Parameters.AddWithValue("@UserID" + j, para.Uids[j]);
                            }
                            builder.Append(" AND");
                        }
                        builder.Append(" date >= @start AND date <= @end");
                        cmd.Parameters.AddWithValue("@start", para.Timestart);
                        cmd.Parameters.AddWithValue("@end", para.Timeend);
                        break;
                    }
            }
            builder.Append(" GROUP BY uid");
            // The connection is taken only after the SQL text is built, so building the text does
            // not hold a pooled connection.
            MySqlConnection odbcConnection = DBCPool.GetInstance().CreateConnection(DB_Type.NObj);
            try
            {
                cmd.CommandText = builder.ToString();
                cmd.Connection = odbcConnection;
                // CloseConnection closes the connection when the reader is closed; the finally
                // block then hands it back to DBCPool.
                using (MySqlDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection))
                {
                    while (reader.Read())
                    {
                        // A failure on one row, such as a lookup or conversion error, skips only
                        // that row. The outer catch ends the read and keeps the rows collected so
                        // far.
                        try
                        {
                            Terminal termInfo = TerminalPool.GetInstance().GetComputer(reader["uid"].ToString());
                            if (termInfo != null)
                            {
                                // Non-super-admins with a non-empty Orgs list only see terminals
                                // in those departments, and rows for uids unknown to TerminalPool
                                // are skipped as well.
                                if (!AppProfile.Token.SuperAdmin && AppProfile.Token.Orgs != null && AppProfile.Token.Orgs.Count > 0 &&
                                      !AppProfile.Token.Orgs.Contains(termInfo.deptID))
                                {
                                    continue;
                                }
                                Printinfo printinfo = new Printinfo();
                                printinfo.Uid = termInfo.uid;
                                printinfo.Uname = termInfo.userName;
                                printinfo.Dept = termInfo.deptName;
                                printinfo.IP = termInfo.ip;
                                printinfo.Page = CommonUtil.GetDbZero(reader["page"]);
                                printinfo.Count = CommonUtil.GetDbZero(reader["count"]);
                                // Rows with no print records are not listed.
                                if (printinfo.Count > 0)
                                {
                                    list.Add(printinfo);
                                }
                            }
                        }
                        catch { }
                    }
                    reader.Close();
                }
            }
            catch
            {

            }
            finally
            {
                cmd.Dispose();
                DBCPool.GetInstance().ReleaseConnection(odbcConnection);
            }
            list = Getdata(list);

            return list;


        }

        /// <summary>
        /// Rate is each row's Count as a percentage of the summed Count, rounded to one decimal
        /// after multiplying: counts 1 and 2 out of 3 give 33.3 and 66.7. When the sum is zero,
        /// including for an empty list, Rates stay at 0. The list is updated in place and returned.
        /// </summary>
        public static List<Printinfo> Getdata(List<Printinfo> info)
        {

            double sum = 0;
            sum = info.Sum(x => x.Count);


            if (sum > 0)
            {
                foreach (Printinfo model in info)
                {
                    model.Rate = Math.Round(((double)model.Count / (double)sum) * 100, 1);
                }
            }

            return info;
        }



    }
}
