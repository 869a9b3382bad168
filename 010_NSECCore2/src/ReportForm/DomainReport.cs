/*
 * Builds per-domain web-visit reports from the tbl_report_webdomain table for a chosen time
 * window. GetUiddata and GetAllData each assemble a parameterised SELECT whose WHERE clause
 * depends on the flg code. Each then reads the rows, joins each uid with terminal details from
 * TerminalPool, drops rows outside the caller's permitted departments or with a non-positive
 * count, and returns DomainReport rows. GetUiddata also fills each row's Rate through GetRate.
 * GetAllData returns raw per-row counts, which Getdata can fold into one row per domain.
 * Connections come from DBCPool and are handed back in each method's finally block.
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

namespace NSEC.Core2.ReportForm
{
    /// <summary>
    /// Holds only static query and aggregation helpers; DomainReport below is the row type they
    /// produce and consume.
    /// </summary>
    public class DomainReportData
    {
        /// <summary>
        /// Returns per-domain totals for a single terminal, the one uid in para.Uids. flg selects
        /// the window: 0 today, 1 the last three days including today, 2 the last seven days, 3 the
        /// last month, 4 the whole previous calendar month, 5 the para.Timestart..para.Timeend
        /// range.
        /// </summary>
        public static List<DomainReport> GetUiddata(OperBackgroundPara para, int flg)//根据uid查询
        {
            List<DomainReport> list = new List<DomainReport>();
            // When para.Uids holds zero or several entries no query runs, and the method returns
            // an empty list, which GetRate leaves unchanged.
            if (para.Uids.Count == 1) { 
           
            MySqlConnection odbcConnection = null;
          
                odbcConnection = DBCPool.GetInstance().CreateConnection(DB_Type.NObj);
            MySqlCommand cmd = new MySqlCommand();
            StringBuilder builder = new StringBuilder();
            // The trailing AND expects the date condition from the switch below to complete the
            // WHERE clause.
            builder.Append("SELECT uid,domain,SUM(count) as count  FROM tbl_report_webdomain WHERE uid = @uid AND");
                
                  // With exactly one entry, joining with an empty separator yields that uid
                  // unchanged, e.g. ["A1"] gives "A1".
                  var uid = string.Join("", para.Uids);
                cmd.Parameters.AddWithValue("@uid", uid);

            switch (flg)
                {
                    case 0:
                        // INTERVAL 0 DAY makes the bound today's date, so only rows dated today
                        // pass. By the same rule, INTERVAL 2 DAY run on the 10th admits the 8th,
                        // 9th and 10th.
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
                        // PERIOD_DIFF of the yyyymm forms equals 1 only for dates in the month
                        // before the current one, e.g. every day of March when run in April.
                        builder.Append(" PERIOD_DIFF(DATE_FORMAT(NOW(),'%Y%m'),DATE_FORMAT(date,'%Y%m')) = 1");
                        break;
                    case 5:
                       
                        // Case 5 is the only one that binds extra parameters; the bounds come
                        // straight from para.
                        builder.Append(" date >= @start AND date <= @end");
                        cmd.Parameters.AddWithValue("@start", para.Timestart);
                        cmd.Parameters.AddWithValue("@end", para.Timeend);
                        break;
                }
                // Grouping by domain with SUM(count) yields one row per domain, and since only one
                // uid is filtered, uid is the same on every row.
                builder.Append(" Group by domain;");

                
                // Any exception from executing or reading the query is caught and discarded,
                // leaving whatever rows were already added. The finally block still disposes the
                // command and returns the connection to the pool.
                try
                {
                    cmd.CommandText = builder.ToString();
                    cmd.Connection = odbcConnection;
                    using (MySqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Rows whose uid has no entry in TerminalPool are skipped, so the
                            // report only lists known terminals.
                            Terminal termInfo = TerminalPool.GetInstance().GetComputer(reader["uid"].ToString());
                            if (termInfo != null)
                            {
                                // Non-super-admin users with a non-empty Orgs list see only
                                // terminals whose deptID is in that list; a null or empty Orgs
                                // list applies no restriction.
                                if (!AppProfile.Token.SuperAdmin && AppProfile.Token.Orgs != null && AppProfile.Token.Orgs.Count > 0 &&
                                  !AppProfile.Token.Orgs.Contains(termInfo.deptID))
                                {
                                    continue;
                                }
                                DomainReport report = new DomainReport();
                                report.uid = termInfo.uid;
                                report.username = termInfo.userName;
                                report.deptname = termInfo.deptName;
                                report.ip = termInfo.ip;
                                report.domain = CommonUtil.GetNullDbValue(reader["domain"]);
                                report.count = CommonUtil.GetDbZero(reader["count"]);

                                // Zero or negative totals are left out, so every returned row has
                                // a positive count.
                                if (report.count > 0)
                                {
                                    list.Add(report);
                                }
                            }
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
            }
            // GetRate runs whether or not a query ran, so callers receive percentages already
            // filled in.
            GetRate(list);
            return list;
        }

        /// <summary>
        /// Folds per-terminal rows into one row per domain. count becomes the sum of the group's
        /// counts and usercount the number of rows in the group, e.g. two rows for one domain with
        /// counts 3 and 5 give count 8 and usercount 2. uid, user details and Rate are not carried
        /// over.
        /// </summary>
        public static List<DomainReport> Getdata(List<DomainReport> data)
        {
            data = data.GroupBy(x=>x.domain).Select(detail=>
            new DomainReport
            {
                domain = detail.Key,
                count = detail.Sum(item=>item.count),
                usercount = detail.Count()
            }).ToList();
            return data;
        }

        /// <summary>
        /// Sets each row's Rate to its share of the list's total count as a whole percentage. The
        /// share is rounded to two decimals before multiplying, so counts 1 and 2 give 0.33*100=33
        /// and 0.67*100=67. Rows are updated in place and the same list is returned.
        /// </summary>
        public static List<DomainReport> GetRate(List<DomainReport> data)
        {
            // count is a double so the division below is floating-point rather than integer
            // division.
            double count = 0;
            foreach (DomainReport model in data)
            {
                count +=model.count;
              
            }
            foreach (DomainReport model1 in data)
            {
                model1.Rate = Math.Round(model1.count/count,2) * 100;
            }

            return data;
        }
        /// <summary>
        /// Returns one row per matching table row, without grouping or rates, for all terminals the
        /// caller may see. The flg codes match GetUiddata; only case 5 also narrows by uid, and
        /// only when para.Uids is non-empty.
        /// </summary>
        public static List<DomainReport> GetAllData(OperBackgroundPara para, int flg)//查询所有
        {
            List<DomainReport> list = new List<DomainReport>();
            MySqlConnection odbcConnection = DBCPool.GetInstance().CreateConnection(DB_Type.NObj);
            MySqlCommand cmd = new MySqlCommand();
            StringBuilder builder = new StringBuilder();
            builder.Append("SELECT uid,domain,count FROM tbl_report_webdomain WHERE ");

            switch (flg)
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
                            // For two uids this builds " uid IN ( @UserID0,@UserID1 )", one
                            // parameter per uid, with the closing parenthesis attached to the
                            // last.
                            builder.Append(" uid IN ( ");
                            for (int j = 0; j < para.Uids.Count; j++)
                            {
                                builder.Append((j == para.Uids.Count - 1) ? string.Format("@UserID{0} )", j) : string.Format("@UserID{0},", j));
                                cmd.Parameters.AddWithValue("@UserID" + j, para.Uids[j]);
                            }
                            // The AND joins the uid list to the date range that follows and is
                            // added only when the list was written.
                            builder.Append(" AND ");
                        }
                        builder.Append(" date >= @start AND date <= @end");
                        cmd.Parameters.AddWithValue("@start", para.Timestart);
                        cmd.Parameters.AddWithValue("@end", para.Timeend);
                        break;
                    }
            }
            try
            {
                cmd.CommandText = builder.ToString();
                cmd.Connection = odbcConnection;
                using (MySqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // As in GetUiddata, unknown terminals, rows outside the caller's
                        // departments and non-positive counts are dropped.
                        Terminal termInfo = TerminalPool.GetInstance().GetComputer(reader["uid"].ToString());
                        if (termInfo != null)
                        {
                            if (!AppProfile.Token.SuperAdmin && AppProfile.Token.Orgs != null && AppProfile.Token.Orgs.Count > 0 &&
                                !AppProfile.Token.Orgs.Contains(termInfo.deptID))
                            {
                                continue;
                            }
                            DomainReport report = new DomainReport();
                            report.uid = termInfo.uid;
                            report.username = termInfo.userName;
                            report.deptname = termInfo.deptName;
                            report.ip = termInfo.ip;
                            report.domain = CommonUtil.GetNullDbValue(reader["domain"]);
                            report.count = CommonUtil.GetDbZero(reader["count"]);

                            if (report.count > 0)
                            {
                                list.Add(report);
                            }
                        }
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
            return list;
        }
    }
    /// <summary>
    /// Row type shared by both queries and Getdata; usercount is set only by Getdata and Rate only
    /// by GetRate.
    /// </summary>
    public class DomainReport
    {
        public Int32 usercount { get; set; }
        public string uid { get; set; }
        public string deptname { get; set; }
        public string username { get; set; }
        public string ip { get; set; }
        public string domain { get; set; }
        public Int32 count { get; set; }
        public Double Rate { get; set; }
       
    }

}
