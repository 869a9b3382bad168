/*
 * Builds the leak-tracking report from tbl_report_leaktrack, both per terminal and as a department
 * rollup. infos first calls GetData, which folds the channel rows into one record per uid and
 * date. If that query throws, infos falls back to GetDatas, which sums the per-channel columns
 * into one record per uid for the whole period. Both readers drop terminals unknown to
 * TerminalPool or outside the admin's orgs, drop zero totals and build the same department label.
 * infos then sets each record's share of the grand total, and DeptInfo sums records per
 * department.
 */
namespace NSEC.Core2.ReportForm
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using global::Common.DB;
    using MySql.Data.MySqlClient;
    using NSEC.Core.Models.Monitor;
    using NSEC.Core.Models.ReportForm;
    using NSEC.Core.PO;
    using NSEC.Core.Services;
    using NSEC.Core.Util;
    using NSEC.Util;
    using AppProfile = NSEC.Core.AppProfile;

    public class LeaktrackReportData
    {
        /// <summary>
        /// Sets each record's rate to its percentage of the summed allcount of all returned
        /// records. Any exception leaves the list as it was built so far.
        /// </summary>
        public static List<LeaKtrackReportInfo> infos(OperBackgroundPara para)
        {
            List<LeaKtrackReportInfo> list = new List<LeaKtrackReportInfo>();
            double d = 0.0;
            try
            {
                bool flag = false;
                // flag becomes true only when GetData's query throws, and its partial table is
                // then ignored.
                Hashtable dataTable = GetData(para, ref flag);
                if (!flag)
                {
                    if (dataTable != null)
                    {
                        // Hashtable enumeration order is not defined, so in this branch the list
                        // has no particular order. Values that aren't LeaKtrackReportInfo are
                        // skipped.
                        foreach (DictionaryEntry entry in dataTable)
                        {
                            LeaKtrackReportInfo info = entry.Value as LeaKtrackReportInfo;
                            if (info != null)
                            {
                                list.Add(info);
                                d += info.allcount;
                            }
                        }
                    }
                }
                else
                {
                    // The fallback returns one record per uid for the whole period rather than one
                    // per uid and date, so the result's granularity depends on which query
                    // succeeded.
                    list = GetDatas(para);
                    d = list.Sum<LeaKtrackReportInfo>((Func<LeaKtrackReportInfo, int>) (x => x.allcount));
                }
                // d is a double, so the division keeps fractions: allcount 3 of d 8 gives 37.5,
                // and 1 of 3 gives 33.3 after rounding. With a zero total, every rate keeps its
                // default.
                if (d > 0.0)
                {
                    foreach (LeaKtrackReportInfo info2 in list)
                    {
                        info2.rate = Math.Round((double) ((info2.allcount / d) * 100.0), 1);
                    }
                }
            }
            catch
            {
            }
            return list;
        }

        /// <summary>
        /// Returns one record per uid and date, keyed by uid plus the date's string form. isError
        /// becomes true when the query or the read throws, and the table then holds only what was
        /// read before that.
        /// </summary>
        private static Hashtable GetData(OperBackgroundPara para, ref bool isError)
        {
            Hashtable hashtable = new Hashtable();
            MySqlConnection connection = DBCPool.GetInstance().CreateConnection(DB_Type.DB_MYSQL);
            MySqlCommand command = new MySqlCommand();
            string str = string.Empty;
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            // Each row sums the five level counters for one uid, date and key. With GROUP BY
            // uid,date,`key`, several rows per uid and date arrive, one per channel key, and they
            // are folded into one record below.
            builder.Append("SELECT uid,date,`key`,(SUM(1level_count) + SUM(2level_count) + SUM(3level_count) + SUM(4level_count) + SUM(5level_count)) AS count FROM tbl_report_leaktrack WHERE ");
            // Date 0 keeps today onward and 1 keeps rows from two days before today. 2 keeps six
            // days, 3 one month, 4 the previous calendar month (PERIOD_DIFF of the two year-months
            // equals 1) and 5 the inclusive Timestart to Timeend range.
            switch (para.Date)
            {
                case 0:
                    builder.Append(" LEFT(DATE_FORMAT(date,'%Y%m%d'), 8) >= @time");
                    command.Parameters.AddWithValue("@time", DateTime.Today.ToString("yyyyMMdd"));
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
                    // Uids narrows the filter to those terminals with one parameter each, so two
                    // uids give " uid IN ( @UserID0,@UserID1 )  AND " before the date range. Null
                    // or empty Uids leaves only the date range.
                    if ((para.Uids != null) && (para.Uids.Count > 0))
                    {
                        builder.Append(" uid IN ( ");
                        for (int i = 0; i < para.Uids.Count; i++)
                        {
                            if (i == (para.Uids.Count - 1))
                            {
                                builder.Append(string.Format("@UserID{0} )", i));
                            }
                            else
                            {
                                builder.Append(string.Format("@UserID{0},", i));
                            }
                            command.Parameters.AddWithValue("@UserID" + i, para.Uids[i]);
                        }
                        builder.Append(" AND ");
                    }
                    builder.Append(" date >= @start AND date <= @end");
                    command.Parameters.AddWithValue("@start", para.Timestart);
                    command.Parameters.AddWithValue("@end", para.Timeend);
                    break;
            }
            builder.Append(" GROUP BY uid,date,`key`;");
            try
            {
                str = builder.ToString();
                command.CommandText = str;
                command.Connection = connection;
                MySqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    Terminal computer = TerminalPool.GetInstance().GetComputer(reader["uid"].ToString());
                    if (computer != null)
                    {
                        // Rows are kept unless an admin that is not super has a non-empty org
                        // list that excludes the terminal's department. Terminals not in the TerminalPool
                        // are always dropped.
                        if (AppProfile.Token.SuperAdmin || ((AppProfile.Token.Orgs == null) || (AppProfile.Token.Orgs.Count <= 0)) || AppProfile.Token.Orgs.Contains(computer.deptID))
                        {
                            LeaKtrackReportInfo info = new LeaKtrackReportInfo();
                            // The key joins the uid with the date's default string form. The same
                            // expression is used when storing, so every channel row for one uid
                            // and date lands in one record.
                            string key = reader["uid"].ToString() + Convert.ToDateTime(reader["date"]);
                            // An existing record is reused so its channel counts accumulate. Its
                            // identity and department fields are rewritten with the same values.
                            if (hashtable.Contains(key))
                            {
                                info = hashtable[key] as LeaKtrackReportInfo;
                                if (info == null)
                                {
                                    info = new LeaKtrackReportInfo();
                                }
                            }
                            info.uid = reader["uid"].ToString();
                            info.username = computer.userName;
                            info.ip = computer.ip;
                            info.deptid = computer.deptID;
                            info.date = Convert.ToDateTime(reader["date"]);
                            bool flag = false;
                            // When an org is returned for the terminal's deptID, its Parent is not
                            // the activated company name, and an org is found for that Parent, the
                            // label is that org's name, a dash and the first org's name. Otherwise
                            // the terminal's own deptName is used.
                            OrgInfo parentDept = TerminalPool.GetInstance().GetParentDept(computer.deptID);
                            if ((parentDept != null) && (parentDept.Parent != AppProfile.ActivationState.CompanyName))
                            {
                                OrgInfo info3 = TerminalPool.GetInstance().GetParentDept(parentDept.Parent);
                                if (info3 != null)
                                {
                                    info.Dept = string.Format("{0}-{1}", info3.Name, parentDept.Name);
                                    flag = true;
                                }
                            }
                            if (!flag)
                            {
                                info.Dept = computer.deptName;
                            }
                            string str2 = CommonUtil.GetNullDbValue(reader["key"]);
                            int dbZero = CommonUtil.GetDbZero(reader["count"]);
                            // Each row adds its summed level count to the matching channel
                            // counter, and an empty or unrecognized key adds nothing. For example,
                            // rows p_web 4 and p_mail 2 for one uid and date give webcount 4 and
                            // mailcount 2.
                            if (!string.IsNullOrEmpty(str2))
                            {
                                switch (str2)
                                {
                                    case "p_web":
                                        info.webcount += dbZero;
                                        break;

                                    case "p_im":
                                        info.imcount += dbZero;
                                        break;

                                    case "p_mail":
                                        info.mailcount += dbZero;
                                        break;

                                    case "p_udisk":
                                        info.udiskcount += dbZero;
                                        break;

                                    case "p_netdisk":
                                        info.netdiskcount += dbZero;
                                        break;

                                    case "p_other":
                                        info.othercount += dbZero;
                                        break;
                                }
                            }
                            // allcount is recomputed after every row, so after the example above
                            // it is 6.
                            info.allcount = ((((info.imcount + info.mailcount) + info.udiskcount) + info.netdiskcount) + info.webcount) + info.othercount;
                            // A record is stored only once its total is positive, so a uid and
                            // date whose rows all count zero never appear. A reused record is
                            // stored again under the same key.
                            if (info.allcount > 0)
                            {
                                hashtable[info.uid + info.date] = info;
                            }
                        }
                    }
                }
                reader.Close();
            }
            catch (Exception exception)
            {
                // The exception is logged and flagged instead of rethrown, and the finally block
                // still returns the connection to the pool.
                isError = true;
                Logger.Log(LOG_LEVEL.EXCEPTION, "LEAKTRACK_DATA_ERROR_LEVEL" + exception.Message);
            }
            finally
            {
                command.Dispose();
                DBCPool.GetInstance().ReleaseConnection(connection);
            }
            return hashtable;
        }

        /// <summary>
        /// Returns one record per uid, with each channel taken from its own summed column over the
        /// period, using the same date, org and department rules as GetData. Errors are logged and
        /// the rows read so far are returned, without signalling failure.
        /// </summary>
        public static List<LeaKtrackReportInfo> GetDatas(OperBackgroundPara para)
        {
            List<LeaKtrackReportInfo> list = new List<LeaKtrackReportInfo>();
            MySqlConnection connection = DBCPool.GetInstance().CreateConnection(DB_Type.DB_MYSQL);
            MySqlCommand command = new MySqlCommand();
            string str = string.Empty;
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append("SELECT uid,SUM(web) as web,SUM(im) as im,SUM(mail) as mail,SUM(udisk) as udisk " +
                            ",SUM(netdisk) as netdisk ,SUM(other) as other FROM tbl_report_leaktrack WHERE ");
            switch (para.Date)
            {
                case 0:
                    builder.Append(" LEFT(DATE_FORMAT(date,'%Y%m%d'), 8) >= @time");
                    command.Parameters.AddWithValue("@time", DateTime.Today.ToString("yyyyMMdd"));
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
                    if ((para.Uids != null) && (para.Uids.Count > 0))
                    {
                        builder.Append(" uid IN ( ");
                        for (int i = 0; i < para.Uids.Count; i++)
                        {
                            if (i == (para.Uids.Count - 1))
                            {
                                builder.Append(string.Format("@UserID{0} )", i));
                            }
                            else
                            {
                                builder.Append(string.Format("@UserID{0},", i));
                            }
                            command.Parameters.AddWithValue("@UserID" + i, para.Uids[i]);
                        }
                        builder.Append(" AND ");
                    }
                    builder.Append(" date >= @start AND date <= @end");
                    command.Parameters.AddWithValue("@start", para.Timestart);
                    command.Parameters.AddWithValue("@end", para.Timeend);
                    break;
            }
            builder.Append(" GROUP BY uid;");
            try
            {
                str = builder.ToString();
                command.CommandText = str;
                command.Connection = connection;
                MySqlDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    Terminal computer = TerminalPool.GetInstance().GetComputer(reader["uid"].ToString());
                    if (computer != null)
                    {
                        if (AppProfile.Token.SuperAdmin || ((AppProfile.Token.Orgs == null) || (AppProfile.Token.Orgs.Count <= 0)) || AppProfile.Token.Orgs.Contains(computer.deptID))
                        {
                            // date is left unset because each record here spans the whole period.
                            LeaKtrackReportInfo info = new LeaKtrackReportInfo {
                                uid = reader["uid"].ToString(),
                                username = computer.userName,
                                ip = computer.ip,
                                deptid = computer.deptID
                            };
                            bool flag = false;
                            OrgInfo parentDept = TerminalPool.GetInstance().GetParentDept(computer.deptID);
                            if ((parentDept != null) && (parentDept.Parent != AppProfile.ActivationState.CompanyName))
                            {
                                OrgInfo info2 = TerminalPool.GetInstance().GetParentDept(parentDept.Parent);
                                if (info2 != null)
                                {
                                    info.Dept = string.Format("{0}-{1}", info2.Name, parentDept.Name);
                                    flag = true;
                                }
                            }
                            if (!flag)
                            {
                                info.Dept = computer.deptName;
                            }
                            info.imcount = CommonUtil.GetDbZero(reader["im"].ToString());
                            info.mailcount = CommonUtil.GetDbZero(reader["mail"].ToString());
                            info.udiskcount = CommonUtil.GetDbZero(reader["udisk"].ToString());
                            info.netdiskcount = CommonUtil.GetDbZero(reader["netdisk"].ToString());
                            info.webcount = CommonUtil.GetDbZero(reader["web"].ToString());
                            info.othercount = CommonUtil.GetDbZero(reader["other"].ToString());
                            info.allcount = ((((info.imcount + info.mailcount) + info.udiskcount) + info.netdiskcount) + info.webcount) + info.othercount;
                            info.allcount = ((((info.imcount + info.mailcount) + info.udiskcount) + info.netdiskcount) + info.webcount) + info.othercount;
                            // Terminals whose channels all sum to zero are left out.
                            if (info.allcount > 0)
                            {
                                list.Add(info);
                            }
                        }
                    }
                }
                reader.Close();
            }
            catch (Exception exception)
            {
                Logger.Log(LOG_LEVEL.EXCEPTION, "LEAKTRACK_DATA_ERROR" + exception.Message);
            }
            finally
            {
                command.Dispose();
                DBCPool.GetInstance().ReleaseConnection(connection);
            }
            return list;
        }

        /// <summary>
        /// Rolls terminal rows up per department (id plus display label), ordered by total
        /// descending.
        /// </summary>
        public static List<LeaKtrackReportInfo> DeptInfo(List<LeaKtrackReportInfo> datas)
        {
            // A null list throws on Count, and an empty one returns an empty list.
            List<LeaKtrackReportInfo> list = new List<LeaKtrackReportInfo>();
            if (datas.Count > 0)
            {
                // The key is deptid together with its label, so one deptid under two labels yields
                // two rows. For example, two records of one department with allcount 3 and 5
                // become one record with allcount 8, and each channel is summed the same way. uid,
                // ip, username, date and rate keep their defaults.
                list = datas.GroupBy(s => new { s.deptid, s.Dept }).Select(detail => {
                    return new LeaKtrackReportInfo {
                        deptid = detail.Key.deptid,
                        Dept = detail.Key.Dept,
                        imcount = detail.Sum<LeaKtrackReportInfo>(item => item.imcount),
                        webcount = detail.Sum<LeaKtrackReportInfo>(item => item.webcount),
                        mailcount = detail.Sum<LeaKtrackReportInfo>(item => item.mailcount),
                        udiskcount = detail.Sum<LeaKtrackReportInfo>(item => item.udiskcount),
                        netdiskcount = detail.Sum<LeaKtrackReportInfo>(item => item.netdiskcount),
                        othercount = detail.Sum<LeaKtrackReportInfo>(item => item.othercount),
                        allcount = detail.Sum<LeaKtrackReportInfo>(item => item.allcount)
                    };
                }).OrderByDescending<LeaKtrackReportInfo, int>(x => x.allcount).ToList<LeaKtrackReportInfo>();
            }
            return list;
        }
    }
}
