/*
 * Totals IM counts per user from tbl_stat_imcount and gives each entry its percentage share of the
 * total. ImTimesData picks a window by a period code or a custom range. IMTimesData sums over a
 * set of months per user, and IMQuarterlyTimesData sums over months per department. Each method
 * matches rows to terminals through TerminalPool and skips UIDs with no terminal or rows that fail
 * to convert. Each logs query errors and still returns what was read before the error.
 */
using MySql.Data.MySqlClient;
using NSEC.Core.Models.Monitor;
using NSEC.Core.Services;
using NSEC.Core.Util;
using NSEC.MP.Common;
using NSEC.Core.Models;
using NSEC.Util;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using Common.DB;

namespace NSEC.Core.Models.Reportform {
    /// <summary>
    /// Im统计类
    /// </summary>
    public class ImReport {
        #region 方法
        /// <summary>
        /// Im次数统计
        /// </summary>
        /// <param name="date">日期参数</param>
        public static List<WebTimesInfo> ImTimesData(int date, OperBackgroundPara para) {
            List<WebTimesInfo> imTimesList = new List<WebTimesInfo>();
            double totalTimes = 0;
            MySqlCommand cmd = new MySqlCommand();
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT sum(count) as count,uid FROM tbl_stat_imcount WHERE");

            // Period codes: 0 is today; 1 is today and the two days before; 2 is the last seven
            // days; 3 reaches back one month from today; 4 is the whole previous calendar month; 5
            // is para.Timestart to para.Timeend, optionally limited to para.Uids.
            switch (date) {
                case 0:
                    sql.Append(" DATE_SUB(CURDATE(), INTERVAL 0 DAY) <= date(date)");
                    break;
                case 1:
                    sql.Append(" DATE_SUB(CURDATE(), INTERVAL 2 DAY) <= date(date)");
                    break;
                case 2:
                    sql.Append(" DATE_SUB(CURDATE(), INTERVAL 6 DAY) <= date(date)");
                    break;
                case 3:
                    sql.Append(" DATE_SUB(CURDATE(), INTERVAL 1 MONTH) <= date(date)");
                    break;
                case 4:
                    sql.Append(" PERIOD_DIFF(DATE_FORMAT(NOW(),'%Y%m'),DATE_FORMAT(date,'%Y%m')) = 1");
                    break;
                case 5:
                    if (para.Uids != null && para.Uids.Count > 0) {
                        sql.Append(" uid IN ( ");
                        for (int i = 0; i < para.Uids.Count; i++) {
                            // Placeholders are numbered per UID and the last one closes the list,
                            // so three UIDs give "uid IN ( @UserID0,@UserID1,@UserID2 ) AND"; each
                            // is bound as a parameter, not pasted into the SQL.
                            sql.Append((i != para.Uids.Count - 1) ? string.Format("@UserID{0},", i) : string.Format("@UserID{0} )", i));
                            cmd.Parameters.AddWithValue("@UserID" + i, para.Uids[i]);
                        }
                        sql.Append(" AND");
                    }
                    sql.Append(" date >= @start AND date <= @end");
                    cmd.Parameters.AddWithValue("@start", para.Timestart);
                    cmd.Parameters.AddWithValue("@end", para.Timeend);
                    break;
            }
            sql.Append(" GROUP BY uid");

            MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            try {
                cmd.CommandText = sql.ToString();
                cmd.Connection = conn;
                // CloseConnection closes the connection when the reader is disposed; the finally
                // still hands it back to DBCPool.
                using (MySqlDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection)) {
                    while (reader.Read()) {
                        try {
                            // Rows whose UID has no terminal in the pool are left out of both the
                            // list and the total, and any row that throws is skipped by the empty
                            // catch.
                            Core.PO.Terminal user = TerminalPool.GetInstance().GetUserbyAuth(reader["uid"].ToString());
                            if (user == null) {
                                continue;
                            }
                            WebTimesInfo webInfo = new WebTimesInfo { Uid = reader["uid"].ToString(), Uname = user.userName, Dept = user.deptName, Ip = user.ip, WebTimes = Convert.ToDouble(reader["count"]) };
                            totalTimes += webInfo.WebTimes;
                            imTimesList.Add(webInfo);
                        } catch {

                        }
                    }
                    reader.Dispose();
                }
            } catch (Exception ex) {
                Logger.Log(LOG_LEVEL.ERROR, "IM_REPORT_GET_ERROR!!" + ex.Message);
            } finally {
                cmd.Dispose();
                sql = null;
                DBCPool.GetInstance().ReleaseConnection(conn);
            }

            if (totalTimes > 0) {
                foreach (WebTimesInfo webInfo in imTimesList) {
                    // Rate is a percentage to one decimal place: a count of 1 out of 3 rounds to
                    // 0.333 and becomes about 33.3. With a zero total, Rate is never set.
                    double rate = (webInfo.WebTimes / totalTimes);
                    webInfo.Rate = Math.Round(rate, 3) * 100;
                }
            }
            return imTimesList;
        }
        /// <summary>
        /// Im月度统计
        /// </summary>
        /// <param name="months">月份列表</param>
        public static List<WebTimesInfo> IMTimesData(List<string> months) {
            List<WebTimesInfo> monthImTimesList = new List<WebTimesInfo>();

            // Each month must be in the six-character yyyyMM form, since each row's date is
            // compared as that text against the IN list.
            string sql = "SELECT uid,SUM(count)times FROM tbl_stat_imcount WHERE LEFT(DATE_FORMAT(date,'%Y%m'), 6) IN ({0}) GROUP BY uid;";

            string times = "";
            MySqlCommand cmd = new MySqlCommand();
            // The placeholder list is built from the last index down, so three months give
            // "@month2,@month1,@month0"; order does not matter inside IN.
            for (int j = months.Count - 1; j >= 0; j--) {
                times += (j == 0) ? string.Format("@month{0}", j) : string.Format("@month{0},", j);
                cmd.Parameters.AddWithValue("@month" + j, months[j]);
            }
            sql = string.Format(sql, times);
            MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            try {
                cmd.Connection = conn;
                cmd.CommandText = sql;
                // This reader is opened without CloseConnection, so the connection is handed back
                // only through ReleaseConnection in the finally.
                using (MySqlDataReader reader = cmd.ExecuteReader()) {
                    while (reader.Read()) {
                        try {
                            Core.PO.Terminal user = TerminalPool.GetInstance().GetUserbyAuth(reader["uid"].ToString());
                            if (user == null) {
                                continue;
                            }
                            WebTimesInfo webInfo = new WebTimesInfo { Uid = reader["uid"].ToString(), WebTimes = Convert.ToDouble(reader["times"]), Uname = user.userName, DeptId = user.deptID, Dept = user.deptName, Ip = user.ip };
                            monthImTimesList.Add(webInfo);
                        } catch {

                        }
                    }
                    reader.Close();
                }
            } catch (Exception ex) {
                Logger.Log(LOG_LEVEL.ERROR, "MONTHWEBTIMES_GET_ERROR!!" + ex.Message);
            } finally {
                cmd.Dispose();
                DBCPool.GetInstance().ReleaseConnection(conn);
            }

            // Shares are computed after the connection is released, from the sum of the entries
            // that were kept.
            double totalTimes = monthImTimesList.Sum(s => s.WebTimes);
            if (totalTimes > 0) {
                foreach (WebTimesInfo imInfo in monthImTimesList) {
                    double rate = (imInfo.WebTimes / totalTimes);
                    imInfo.Rate = Math.Round(rate, 3) * 100;
                }
            }


            return monthImTimesList;
        }
        /// <summary>
        /// Im季报统计
        /// </summary>
        /// <param name="months">月份列表</param>
        public static List<WebTimesInfo> IMQuarterlyTimesData(List<string> months) {
            List<WebTimesInfo> quarterImTimesList = new List<WebTimesInfo>();

            // Rows come back per UID and month and are then merged in memory by department.
            string sql = "SELECT uid,DATE_FORMAT(date, '%Y-%m')date,SUM(count)times FROM tbl_stat_imcount WHERE LEFT(DATE_FORMAT(date,'%Y%m'), 6) IN ({0}) GROUP BY uid,DATE_FORMAT(date, '%Y%m');";

            string times = "";
            MySqlCommand cmd = new MySqlCommand();
            for (int j = months.Count - 1; j >= 0; j--) {
                times += (j == 0) ? string.Format("@month{0}", j) : string.Format("@month{0},", j);
                cmd.Parameters.AddWithValue("@month" + j, months[j]);
            }
            sql = string.Format(sql, times);
            Hashtable Im = new Hashtable();
            MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            try {
                cmd.Connection = conn;
                cmd.CommandText = sql;
                using (MySqlDataReader reader = cmd.ExecuteReader()) {
                    while (reader.Read()) {
                        try {
                            Core.PO.Terminal user = TerminalPool.GetInstance().GetUserbyAuth(reader["uid"].ToString());
                            if (user == null) {
                                continue;
                            }
                            WebTimesInfo webInfo = new WebTimesInfo();
                            // Entries are keyed by deptID, and a later row for the same department
                            // only adds its times, so Uid, Uname, Ip and Date keep the first row
                            // read. For example, rows of 5 and 7 for two users of one department
                            // give one entry of 12.
                            if (Im.ContainsKey(user.deptID)) {
                                webInfo = Im[user.deptID] as WebTimesInfo;
                                webInfo.WebTimes += Convert.ToDouble(reader["times"]);
                            } else {
                                webInfo.Uid = reader["uid"].ToString();
                                webInfo.WebTimes = Convert.ToDouble(reader["times"]);
                                webInfo.Uname = user.userName;
                                webInfo.DeptId = user.deptID;
                                webInfo.Dept = user.deptName;
                                webInfo.Ip = user.ip;
                                webInfo.Date = reader["date"].ToString();
                            }
                            Im[user.deptID] = webInfo;
                        } catch {

                        }
                    }
                    reader.Close();
                }
            } catch (Exception ex) {
                Logger.Log(LOG_LEVEL.ERROR, "MONTHWEBTIMES_GET_ERROR!!" + ex.Message);
            } finally {
                cmd.Dispose();
                DBCPool.GetInstance().ReleaseConnection(conn);
            }

            // The result has one entry per department, in the Hashtable's unspecified order.
            foreach (DictionaryEntry item in Im) {
                quarterImTimesList.Add(item.Value as WebTimesInfo);
            }

            double totalTimes = quarterImTimesList.Sum(s => s.WebTimes);
            if (totalTimes > 0) {
                foreach (WebTimesInfo webInfo in quarterImTimesList) {
                    double rate = (webInfo.WebTimes / totalTimes);
                    // Each department's share is taken of the total over all departments.
                    webInfo.Rate = Math.Round(rate, 3) * 100;
                }
            }

            return quarterImTimesList;
        }
        #endregion
    }
}
