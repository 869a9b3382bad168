/*
 * Builds per-user work-efficiency figures from tbl_record_efficiency in the main MySQL database.
 * GetWorkEfficiencyInfos picks a date filter from a numeric code and sums the four time counters
 * per uid. It then joins each row with its Terminal from TerminalPool to get name, department and
 * IP, and drops users the current token may not see. Each result also carries each counter's share
 * of the total.
 */
using NSEC.Core;
using NSEC.Core.Models.Monitor;
using NSEC.Core.PO;
using NSEC.Core.Services;
using Common.DB;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using MySql.Data.MySqlClient;

namespace NSEC.Core2.Views.InfoCenter
{
    public class WorkEfficiency
    {
        public string Uid { get; set; }
        public string Uname { get; set; }
        public string Dept { get; set; }
        public string IP { get; set; }
        public double productivetime { get; set; }
        public double unproductivetime { get; set; }
        public double idletime { get; set; }
        public double undefinedtime { get; set; }
        public int productive { get; set; }
        public int unproductive { get; set; }
        public int idle { get; set; }
        public int undefined { get; set; }
        public DateTime date { get; set; }

        /// <summary>
        /// The date code selects the window: 0 is today, 1 today and the two days before, 2 the
        /// last seven days, 3 the last month, 4 the previous calendar month, and 5 the range from
        /// para.Timestart to para.Timeend, optionally limited to para.Uids.
        /// </summary>
        public static List<WorkEfficiency> GetWorkEfficiencyInfos(int date, OperBackgroundPara para)
        {
            List<WorkEfficiency> lists = new List<WorkEfficiency>();

            MySqlCommand dc = new MySqlCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select uid,SUM(productive) AS productive,SUM(unproductive) as unproductive,SUM(idle) AS idle,SUM(undefined) AS undefined,date FROM tbl_record_efficiency WHERE");

            switch (date)
            {
                case 0:
                    strSql.Append(" DATE_SUB(CURDATE(), INTERVAL 0 DAY) <= date(date)");
                    break;
                case 1:
                    strSql.Append(" DATE_SUB(CURDATE(), INTERVAL 2 DAY) <= date(date)");
                    break;
                case 2:
                    strSql.Append(" DATE_SUB(CURDATE(), INTERVAL 6 DAY) <= date(date)");
                    break;
                case 3:
                    strSql.Append(" DATE_SUB(CURDATE(), INTERVAL 1 MONTH) <= date(date)");
                    break;
                case 4:
                    // A PERIOD_DIFF of 1 between year-month values keeps only the month before the
                    // current one; in March, for example, only February rows match.
                    strSql.Append(" PERIOD_DIFF(DATE_FORMAT(NOW(),'%Y%m'),DATE_FORMAT(date,'%Y%m')) = 1");
                    break;
                case 5:
                    if (para.Uids != null && para.Uids.Count > 0)
                    {
                        // Each uid gets its own parameter, so Uids [a, b] gives " uid IN (
                        // @UserID0,@UserID1 ) AND date >= @start AND date <= @end".
                        strSql.Append(" uid IN ( ");
                        for (int i = 0; i < para.Uids.Count; i++)
                        {
                            strSql.Append(i == para.Uids.Count - 1 ? $"@UserID{i} )" : $"@UserID{i},");
                            dc.Parameters.AddWithValue("@UserID" + i, para.Uids[i]);
                        }
                        strSql.Append(" AND");
                    }
                    strSql.Append(" date >= @start AND date <= @end");
                    dc.Parameters.AddWithValue("@start", para.Timestart);
                    dc.Parameters.AddWithValue("@end", para.Timeend);
                    break;
                default:
                    break;
            }

            strSql.Append(" GROUP BY uid");

            MySqlConnection mysqlConnection = DBCPool.GetInstance().CreateConnection(DB_Type.MAIN);
            try
            {
                dc.CommandText = strSql.ToString();
                dc.Connection = mysqlConnection;
                // CloseConnection closes the connection when the reader is disposed; the finally
                // block then disposes the command and returns the connection to DBCPool, whether
                // or not the query ran.
                using (MySqlDataReader dr = dc.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    while (dr.Read())
                    {
                        // A row that fails to convert, such as one with a NULL sum, is skipped
                        // without stopping the loop.
                        try
                        {

                            // Uids with no Terminal in the pool are left out of the result.
                            Terminal pc = TerminalPool.GetInstance().GetComputer(dr["uid"].ToString());
                            if (pc != null)
                            {
                                //非超级管理员，按授权的部门过滤
                                if (!AppProfile.Token.SuperAdmin && AppProfile.Token.Orgs != null && AppProfile.Token.Orgs.Count > 0 && !AppProfile.Token.Orgs.Contains(pc.deptID))
                                {
                                    // The filter applies only when the token has a non-empty Orgs
                                    // list; with a null or empty list, a non-super-admin sees
                                    // every terminal.
                                    continue;
                                }

                                WorkEfficiency item = new WorkEfficiency
                                {
                                    Uid = pc.uid,
                                    Uname = pc.userName,
                                    Dept = pc.deptName,
                                    IP = pc.ip,
                                    productive = Convert.ToInt32(dr["productive"]),
                                    unproductive = Convert.ToInt32(dr["unproductive"]),
                                    idle = Convert.ToInt32(dr["idle"]),
                                    undefined = Convert.ToInt32(dr["undefined"]),
                                    date = Convert.ToDateTime(dr["date"])
                                };
                                // Shares are computed only when the total is non-zero, so an
                                // all-zero row keeps every share at 0. For example, 50, 25, 15 and
                                // 10 give 0.5, 0.25 and 0.15, with undefinedtime about 0.1.
                                var sum = item.productive + item.undefined + item.idle + item.unproductive;
                                if (sum != 0)
                                {
                                    item.productivetime = Math.Round(item.productive / Convert.ToDouble(sum), 2);
                                    item.unproductivetime = Math.Round(item.unproductive / Convert.ToDouble(sum), 2);
                                    item.idletime = Math.Round(item.idle / Convert.ToDouble(sum), 2);
                                    // undefinedtime is the remainder rather than its own rounded
                                    // ratio, so the four shares add up to 1 apart from
                                    // floating-point error.
                                    item.undefinedtime = 1 - item.productivetime - item.unproductivetime - item.idletime;
                                }

                                lists.Add(item);
                            }
                        }
                        catch
                        {
                            //data exception, do not care.
                        }
                    }
                    dr.Close();
                }
            }
            catch
            {
                // ignored
            }
            finally
            {
                dc.Dispose();
                DBCPool.GetInstance().ReleaseConnection(mysqlConnection);
            }

            // A query failure is caught by the outer catch, so the caller gets the rows read so
            // far, possibly none.
            return lists;
        }
    }
}
