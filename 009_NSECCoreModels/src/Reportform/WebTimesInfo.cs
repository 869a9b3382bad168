/*
 * Produces web-usage reports: per-user visit sums from tbl_report_webrecord for a period code, a
 * date range or a set of months; per-department sums across months; per-user raw record counts;
 * and per-domain counts from tbl_webrecord. Each report method builds SQL text, reads rows over a
 * DBCPool connection that is released in finally, and maps the rows to WebTimesInfo, usually
 * resolving users through TerminalPool. Afterwards it sets each entry's Rate as its percentage of
 * the list total. WebReportMonths supplies the month lists that the month-based queries use. It
 * caches them in a static list built from the table's date range and groups them by quarter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Collections;

using Common.Config;
using NSEC.Util;
using MySql.Data.MySqlClient;
using System.Data;
using Common.DB;
using NSEC.MP.Common;
using NSEC.Core.Models.Monitor;
using NSEC.Core.Services;
using NSEC.Core.Util;

namespace NSEC.Core.Models.Reportform
{
    /// <summary>
    /// Report queries are all static and hold no state between calls.
    /// </summary>
    public class WebStatReport
    {
        /// <summary>
        /// 全体Web时间统计
        /// </summary>
        public static List<WebTimesInfo> WebTimesData(int flg, OperBackgroundPara para)
        {
            // Sums the count column per uid. The period codes match the traffic report, except
            // that code 2 here subtracts one week: CURDATE minus 7 days, which covers eight
            // calendar days including today.
            List<WebTimesInfo> list = new List<WebTimesInfo>();
            MySqlCommand mycommand = new MySqlCommand();

            StringBuilder sb = new StringBuilder();
            sb.Append(@"SELECT uid,SUM(count)times FROM tbl_report_webrecord WHERE");

            switch (flg)
            {
                case 0:
                    sb.Append(@" DATE_SUB(CURDATE(), INTERVAL 0 DAY) <= date(date)");
                    break;
                case 1:
                    sb.Append(@" DATE_SUB(CURDATE(), INTERVAL 2 DAY) <= date(date)");
                    break;
                case 2:
                    sb.Append(@" DATE_SUB(CURDATE(), INTERVAL 1 WEEK) <= date(date)");
                    break;
                case 3:
                    sb.Append(@" DATE_SUB(CURDATE(), INTERVAL 1 MONTH) <= date(date)");
                    break;
                case 4:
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
                            // placeholder has a parameter.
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

            MySqlConnection curConn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            MySqlDataReader reader;
            try
            {
                mycommand.CommandText = sb.ToString();
                mycommand.Connection = curConn;

                // CommandBehavior.CloseConnection closes the connection when the reader is
                // disposed. The finally block then hands it back to the pool.
                using (reader = mycommand.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    while (reader.Read())
                    {
                        try
                        {
                            // Rows whose uid GetUserbyAuth cannot resolve are dropped and do not
                            // count toward the sum. A row that throws is skipped silently.
                            Core.PO.Terminal user = TerminalPool.GetInstance().GetUserbyAuth(reader["uid"].ToString());

                            if (user == null)
                            {
                                continue;
                            }

                            WebTimesInfo webInfo = new WebTimesInfo
                            {
                                Uid = reader["uid"].ToString(),
                                WebTimes = Convert.ToDouble(reader["times"]),
                                Uname = user.userName,
                                DeptId = user.deptID,
                                Dept = user.deptName,
                                Ip = user.ip
                            };

                            list.Add(webInfo);
                        }
                        catch { }
                    }
                    reader.Close();
                }
            }
            catch (System.Exception e)
            {
                Logger.Log(LOG_LEVEL.ERROR, "WEBTIMES_GET_ERROR!!" + e.Message);
            }
            finally
            {
                mycommand.Dispose();
                DBCPool.GetInstance().ReleaseConnection(curConn);
                sb = null;
            }

            // Shares come only from the kept rows. For example, counts of 30 and 70 give Rates of
            // 30 and 70. A zero sum leaves every Rate at 0.
            double sum = list.Sum(s => s.WebTimes);
            if (sum > 0)
            {
                foreach (WebTimesInfo info in list)
                {
                    double rate = info.WebTimes / sum;
                    info.Rate = Math.Round(rate, 3) * 100;
                }
            }

            return list;
        }

        /// <summary>
        /// 获取指定月份的Web时间统计
        /// </summary>
        public static List<WebTimesInfo> WebTimesData(List<string> months)
        {
            // Each entry in months is compared with the row date formatted as a four-digit year
            // plus a two-digit month, so entries must use that six-character form.
            List<WebTimesInfo> list = new List<WebTimesInfo>();

            string sqlstr = "SELECT uid,SUM(count)times FROM tbl_report_webrecord WHERE LEFT(DATE_FORMAT(date,'%Y%m'), 6) IN ({0}) GROUP BY uid;";
            string monthPara = "";

            MySqlCommand mycommand = new MySqlCommand();

            // Placeholders are built from the last index down, so three months give
            // "@month2,@month1,@month0". Order does not matter inside IN, and each index gets
            // exactly one parameter.
            for (int i = months.Count - 1; i >= 0; i--)
            {
                monthPara += String.Format(i == 0 ? "@month{0}" : "@month{0},", i);
                mycommand.Parameters.AddWithValue("@month" + i, months[i]);
            }

            sqlstr = String.Format(sqlstr, monthPara);

            MySqlConnection curConn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            try
            {
                mycommand.Connection = curConn;
                mycommand.CommandText = sqlstr;
                using (MySqlDataReader reader = mycommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        try
                        {
                            Core.PO.Terminal user = TerminalPool.GetInstance().GetUserbyAuth(reader["uid"].ToString());
                            if (user == null)
                            {
                                continue;
                            }

                            WebTimesInfo webInfo = new WebTimesInfo
                            {
                                Uid = reader["uid"].ToString(),
                                WebTimes = Convert.ToDouble(reader["times"]),
                                Uname = user.userName,
                                DeptId = user.deptID,
                                Dept = user.deptName,
                                Ip = user.ip
                            };

                            list.Add(webInfo);
                        }
                        catch { }
                    }
                    reader.Close();
                }
            }
            catch (System.Exception e)
            {
                Logger.Log(LOG_LEVEL.ERROR, "MONTHWEBTIMES_GET_ERROR!!" + e.Message);
            }
            finally
            {
                mycommand.Dispose();
                DBCPool.GetInstance().ReleaseConnection(curConn);
            }

            double sum = list.Sum(s => s.WebTimes);
            if (sum > 0)
            {
                foreach (WebTimesInfo info in list)
                {
                    double rate = info.WebTimes / sum;
                    info.Rate = Math.Round(rate, 3) * 100;
                }
            }

            return list;
        }

        /// <summary>
        /// 获取指定月份的部门的Web时间统计
        /// 描画年季统计表(按部门)
        /// </summary>
        public static List<WebTimesInfo> WebQuarterlyTimesData(List<string> months)
        {
            // SQL groups rows by uid and month. Those rows are then folded per deptID in memory,
            // so each returned entry stands for a whole department across all requested months.
            List<WebTimesInfo> list = new List<WebTimesInfo>();

            string sqlstr = "SELECT uid,DATE_FORMAT(date, '%Y-%m')date,SUM(count)times FROM tbl_report_webrecord WHERE LEFT(DATE_FORMAT(date,'%Y%m'), 6) IN ({0}) GROUP BY uid,DATE_FORMAT(date, '%Y%m');";
            string monthPara = "";

            MySqlCommand mycommand = new MySqlCommand();

            //月份参数构造
            for (int i = months.Count - 1; i >= 0; i--)
            {
                monthPara += String.Format(i == 0 ? "@month{0}" : "@month{0},", i);
                mycommand.Parameters.AddWithValue("@month" + i, months[i]);
            }

            sqlstr = String.Format(sqlstr, monthPara);

            //按部门汇总 (部门，该部门统计)
            Hashtable maps = new Hashtable();

            MySqlConnection curConn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            try
            {
                mycommand.Connection = curConn;
                mycommand.CommandText = sqlstr;
                using (MySqlDataReader reader = mycommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        try
                        {
                            Core.PO.Terminal user = TerminalPool.GetInstance().GetUserbyAuth(reader["uid"].ToString());
                            if (user == null)
                            {
                                continue;
                            }

                            WebTimesInfo webInfo = new WebTimesInfo();
                            // The first row seen for a department creates its entry, and that row
                            // fixes the entry's Uid, Uname, Ip and Date. Later rows for the same
                            // deptID only add their times; for example, rows of 5, 8 and 2 give
                            // WebTimes 15 under the first row's user and month.
                            if (maps.ContainsKey(user.deptID))
                            {
                                webInfo = maps[user.deptID] as WebTimesInfo;
                                webInfo.WebTimes += Convert.ToDouble(reader["times"]);
                            }
                            else
                            {
                                webInfo.Uid = reader["uid"].ToString();
                                webInfo.WebTimes = Convert.ToDouble(reader["times"]);
                                webInfo.Uname = user.userName;
                                webInfo.DeptId = user.deptID;
                                webInfo.Dept = user.deptName;
                                webInfo.Ip = user.ip;
                                webInfo.Date = reader["date"].ToString();
                            }
                            // For an existing department this stores back the same object that was
                            // just updated in place.
                            maps[user.deptID] = webInfo;
                        }
                        catch { }
                    }
                    reader.Close();
                }
            }
            catch (System.Exception e)
            {
                Logger.Log(LOG_LEVEL.ERROR, "MONTHWEBTIMES_GET_ERROR!!" + e.Message);
            }
            finally
            {
                mycommand.Dispose();
                DBCPool.GetInstance().ReleaseConnection(curConn);
            }

            // Hashtable enumeration order is not defined, so the result list has no set order.
            foreach (DictionaryEntry entry in maps)
            {
                list.Add(entry.Value as WebTimesInfo);
            }

            // Rate here is each department's share of all departments' times.
            double sum = list.Sum(s => s.WebTimes);
            if (sum > 0)
            {
                foreach (WebTimesInfo info in list)
                {
                    double rate = info.WebTimes / sum;
                    info.Rate = Math.Round(rate, 3) * 100;
                }
            }

            return list;
        }

        /// <summary>
        /// 按用户统计访问次数
        /// </summary>
        public static List<WebTimesInfo> ImTimesData(int flg)
        {
            // Counts raw tbl_webrecord rows per uid. Name, ip and department name come straight
            // from the join with tbl_computer and tbl_dept, with no TerminalPool lookup or
            // permission filter. Only uids present in both joined tables appear.
            List<WebTimesInfo> list = new List<WebTimesInfo>();
            double total = 0;

            string sqlstr = "SELECT COUNT(*) as times,T01.uid,T02.user_name,T02.ip,T03.dept_name FROM tbl_webrecord T01";
            sqlstr += " ,tbl_computer T02,tbl_dept T03 WHERE T01.uid=T02.uid AND T02.dept=T03.id ";

            // Codes 0 to 4 match WebTimesData. Any other value adds no date condition, so all
            // records are counted.
            switch (flg)
            {
                case 0:
                    sqlstr += " AND DATE_SUB(CURDATE(), INTERVAL 0 DAY) <= date(T01.date)";
                    break;
                case 1:
                    sqlstr += " AND DATE_SUB(CURDATE(), INTERVAL 2 DAY) <= date(T01.date)";
                    break;
                case 2:
                    sqlstr += " AND DATE_SUB(CURDATE(), INTERVAL 1 WEEK) <= date(T01.date)";
                    break;
                case 3:
                    sqlstr += " AND DATE_SUB(CURDATE(), INTERVAL 1 MONTH) <= date(T01.date)";
                    break;
                case 4:
                    sqlstr += " AND PERIOD_DIFF(DATE_FORMAT(NOW(),'%Y%m'),DATE_FORMAT(T01.date,'%Y%m')) = 1";
                    break;
                default: break;
            }

            sqlstr += " GROUP BY T01.uid";

            MySqlConnection curConn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            using (MySqlCommand mycommand = new MySqlCommand(sqlstr, curConn))
            {
                try
                {
                    MySqlDataReader reader = mycommand.ExecuteReader(CommandBehavior.CloseConnection);
                    mycommand.Parameters.Clear();
                    while (reader.Read())
                    {
                        try
                        {
                            WebTimesInfo webInfo = new WebTimesInfo();
                            webInfo.Uid = reader["uid"].ToString();
                            webInfo.Uname = reader["user_name"].ToString();
                            webInfo.Dept = reader["dept_name"].ToString();
                            webInfo.Ip = reader["ip"].ToString();
                            webInfo.WebTimes = Convert.ToDouble(reader["times"]);
                            total += webInfo.WebTimes;
                            list.Add(webInfo);
                        }
                        catch { }
                    }
                    // Closing the reader also closes the connection because of CloseConnection.
                    reader.Close();
                }
                catch (System.Exception e)
                {
                    Logger.Log(LOG_LEVEL.ERROR, "IMTIME_GET_ERROR!!" + e.Message);
                }
                finally
                {
                    mycommand.Dispose();
                    DBCPool.GetInstance().ReleaseConnection(curConn);
                }
            }

            if (total > 0)
            {
                foreach (WebTimesInfo info in list)
                {
                    double rate = info.WebTimes / total;
                    info.Rate = Math.Round(rate, 3) * 100;
                }
            }

            return list;
        }

        /// <summary>
        /// 按域名统计访问次数
        /// </summary>
        public static List<WebTimesInfo> DomainCount(int flg, OperBackgroundPara para)
        {
            // Counts tbl_webrecord rows per domain, using the same period codes as WebTimesData.
            // Entries carry only Domain, WebTimes and Rate, with no user or department data.
            List<WebTimesInfo> list = new List<WebTimesInfo>();
            double total = 0;
            MySqlCommand mycommand = new MySqlCommand();

            StringBuilder sb = new StringBuilder();
            sb.Append(@"SELECT domain,COUNT(*)times FROM tbl_webrecord WHERE ");

            switch (flg)
            {
                case 0:
                    sb.Append(@" DATE_SUB(CURDATE(), INTERVAL 0 DAY) <= date(date)");
                    break;
                case 1:
                    sb.Append(@" DATE_SUB(CURDATE(), INTERVAL 2 DAY) <= date(date)");
                    break;
                case 2:
                    sb.Append(@" DATE_SUB(CURDATE(), INTERVAL 1 WEEK) <= date(date)");
                    break;
                case 3:
                    sb.Append(@" DATE_SUB(CURDATE(), INTERVAL 1 MONTH) <= date(date)");
                    break;
                case 4:
                    sb.Append(@" PERIOD_DIFF(DATE_FORMAT(NOW(),'%Y%m'),DATE_FORMAT(date,'%Y%m')) = 1");
                    break;
                case 5:
                    //指定ユーザ
                    if (para.Uids != null && para.Uids.Count > 0)
                    {
                        sb.Append(@" uid IN ( ");
                        for (int i = 0; i < para.Uids.Count; i++)
                        {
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

            sb.Append(@" GROUP BY domain");

            MySqlConnection curConn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            try
            {
                mycommand.CommandText = sb.ToString();
                mycommand.Connection = curConn;

                MySqlDataReader reader = mycommand.ExecuteReader(CommandBehavior.CloseConnection);
                while (reader.Read())
                {
                    try
                    {
                        // Rows with a NULL domain are left out of both the list and the total, so
                        // shares cover named domains only.
                        if (reader["domain"] == null || reader["domain"] == DBNull.Value)
                        {
                            continue;
                        }

                        WebTimesInfo webInfo = new WebTimesInfo
                        {
                            Domain = reader["domain"].ToString(),
                            WebTimes = Convert.ToDouble(reader["times"])
                        };
                        list.Add(webInfo);
                        total += webInfo.WebTimes;
                    }
                    catch (System.Exception e)
                    {
                        // A per-row failure is logged and that row is skipped. A failure of the
                        // query itself falls to the empty outer catch and leaves the list empty.
                        Logger.Log(LOG_LEVEL.ERROR, "Domain_Get_error!!" + e.Message);
                    }
                }
                reader.Close();
            }
            catch { }
            finally
            {
                mycommand.Dispose();
                sb = null;
                DBCPool.GetInstance().ReleaseConnection(curConn);
            }

            if (total > 0)
            {
                foreach (WebTimesInfo info in list)
                {
                    double rate = info.WebTimes / total;
                    info.Rate = Math.Round(rate, 3) * 100;
                }
            }

            return list;
        }
    }

    /// <summary>
    /// Lists the months that hold web-record statistics, each given as its last day, and groups
    /// them by quarter.
    /// </summary>
    public class WebReportMonths
    {
        /// <summary>
        /// Shared across all callers. GetMonthPara refills this list and returns the same object,
        /// so any change a caller makes to it is seen by later calls.
        /// </summary>
        private static List<DateTime> months = new List<DateTime>();

        /// <summary>
        /// 获取统计数据所在的月份列表
        /// </summary>
        public static List<DateTime> GetMonthPara()
        {
            DateTime now = DateTime.Now;
            // With an empty cache, latest is only a placeholder; the Count check forces a reload
            // anyway.
            DateTime latest = months.Count > 0 ? months.Max() : DateTime.Now;

            // The cache is reloaded when empty or when its newest month lies before the current
            // month; a reload replaces the list.
            if (months.Count <= 0 || latest.Year * 12 + latest.Month < now.Year * 12 + now.Month)
            {
                // The check compares against the current month, so if the table's newest row is in
                // an earlier month, every call reloads.
                months.Clear();
                // If the lookup fails, both bounds stay at DateTime.Now, and the loop then yields
                // only the current month.
                ReportMonth reportMonth = GetReportMonth();
                // AddDays(1 - Day) moves to the first of monthmax's month; for example, day 17
                // steps back 16 days to day 1.
                DateTime firstDay = reportMonth.monthmax.AddDays(1 - reportMonth.monthmax.Day);
                reportMonth.monthmax = firstDay.AddMonths(1).AddDays(-1);

                // Steps back one month at a time, listing each month by its last day while that is
                // still at or after monthmin.
                for (DateTime first = firstDay; DateTime.Compare(first.AddMonths(1).AddDays(-1), reportMonth.monthmin) >= 0; first = first.AddMonths(-1))
                {
                    // Suppose max falls on day 17 of month 5 and min on day 10 of month 3. The
                    // list gets the last days of months 5, 4 and 3, newest first. The end of month
                    // 2 is before min and stops the loop.
                    months.Add(first.AddMonths(1).AddDays(-1));
                }
            }

            return months;
        }

        /// <summary>
        /// 按季度分组月份
        /// </summary>
        public static Hashtable GetQuarterPara()
        {
            // Keys are ReportNote001 formatted with the year and the quarter from
            // CommonUtil.GetQuarterByDate. Each value is a List<DateTime> of that quarter's
            // months, in the newest-first order from GetMonthPara.
            Hashtable quarters = new Hashtable();

            foreach (DateTime month in GetMonthPara())
            {
                string key = String.Format(TextResources.ReportNote001, month.Year, CommonUtil.GetQuarterByDate(month.Month));
                List<DateTime> quarterMonths = new List<DateTime>();
                if (quarters.ContainsKey(key))
                {
                    quarterMonths = quarters[key] as List<DateTime>;
                    // If a key's value is not a List<DateTime>, it is replaced by a new list
                    // holding only this month.
                    if (quarterMonths == null)
                    {
                        quarterMonths = new List<DateTime>();
                    }
                }
                quarterMonths.Add(month);
                quarters[key] = quarterMonths;
            }

            return quarters;
        }

        /// <summary>
        /// Reads the earliest and latest date in tbl_report_webrecord. Any failure is swallowed,
        /// including an empty table whose NULLs become empty strings that Convert.ToDateTime
        /// rejects. On failure both fields keep their DateTime.Now defaults.
        /// </summary>
        private static ReportMonth GetReportMonth()
        {
            ReportMonth reportMonth = new ReportMonth();

            MySqlConnection curConn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            using (MySqlCommand mycommand = new MySqlCommand("SELECT MIN(date)min,MAX(date)max FROM tbl_report_webrecord;", curConn))
            {
                try
                {
                    using (MySqlDataReader reader = mycommand.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read())
                        {
                            reportMonth.monthmin = Convert.ToDateTime(reader["min"].ToString());
                            reportMonth.monthmax = Convert.ToDateTime(reader["max"].ToString());
                        }
                    }
                }
                catch { }
                finally
                {
                    mycommand.Dispose();
                    DBCPool.GetInstance().ReleaseConnection(curConn);
                }
            }

            return reportMonth;
        }
    }

    /// <summary>
    /// Which fields are set depends on the query. User reports fill Uid, Uname, Dept and Ip, the
    /// month-based reports add DeptId, the quarterly report also sets Date, and DomainCount sets
    /// only Domain.
    /// </summary>
    public class WebTimesInfo
    {
        public WebTimesInfo()
        {
        }

        /// <summary>
        /// Reads the columns dept_name, ip, uid, user_name and times, the same set ImTimesData
        /// selects.
        /// </summary>
        public WebTimesInfo(MySqlDataReader reader)
        {
            Dept = reader["dept_name"].ToString();
            Ip = reader["ip"].ToString();
            Uid = reader["uid"].ToString();
            Uname = reader["user_name"].ToString();
            WebTimes = Convert.ToDouble(reader["times"]);
        }

        public string Uid { get; set; }
        public string Uname { get; set; }
        public string DeptId { get; set; }
        public string Dept { get; set; }
        public string Ip { get; set; }
        public double WebTimes { get; set; }
        public double Rate { get; set; }
        public string Domain { get; set; }
        public string Date { get; set; }
    }

    /// <summary>
    /// Both bounds default to the construction time, so a failed lookup still leaves a usable
    /// one-month range.
    /// </summary>
    public class ReportMonth
    {
        public DateTime monthmin = DateTime.Now;
        public DateTime monthmax = DateTime.Now;
    }
}
