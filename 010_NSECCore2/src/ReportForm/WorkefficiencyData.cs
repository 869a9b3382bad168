/*
 * Builds per-terminal work-efficiency figures from daily statistics tables in the NSEC_UCenter
 * database, plus helpers that format a number of seconds as text. WebTypeTime, ActiveTime and
 * SoftWareInfo each take a uid and a list of date strings: one entry selects that day, two or more
 * select the month of the first entry. Each opens a pooled connection, fills WorkefficiencyInfo
 * objects with values clamped by Zero, swallows any exception and releases the connection in
 * finally. WorkefficiencyReport groups three such lists for one report.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Core.Util;
using NSEC.MP.Common;

namespace NSEC.Core2.ReportForm
{
    public class WorkefficiencyData
    {
        /// <summary>
        /// 获取网站类型
        /// </summary>
        public static List<WorkefficiencyInfo> WebTypeTime(string uid, List<string> times)
        {
            var ret = new List<WorkefficiencyInfo>();
            // The connection is taken before try so that finally can always return it to the pool,
            // even when building the query throws.
            var conn = DBCPool.GetInstance().CreateConnection(DB_Type.NSEC_UCenter);
            var cmd = new MySqlCommand();
            try
            {
                string sql = string.Empty;
                string stime = string.Empty;
                StringBuilder strb = new StringBuilder();
                // The category is the text before the first ';' in major_type; a NULL, or a first
                // part outside the six listed, is grouped as 'Other', so News stays News and any
                // unlisted first part becomes Other.
                strb.Append("SELECT uid,CASE WHEN SUBSTRING_INDEX(major_type, ';', 1) NOT IN ( ");
                strb.Append(" 'Amusement', 'News','BBS','Finance','Shopping','Recruit') ");
                strb.Append(" OR major_type IS NULL THEN 'Other' ELSE SUBSTRING_INDEX(major_type, ';', 1)");
                strb.Append(" END as type,SUM(count) AS count FROM tbl_report_webdomain WHERE ");
                strb.Append(" uid = @uid AND ");
                cmd.Parameters.AddWithValue("@uid", uid);

                // One entry matches a single day by comparing with the date formatted as %Y-%m-%d,
                // so the string must be in that form to match.
                if (times.Count == 1)
                {
                    stime = times[0].ToString();
                    strb.Append("date_format(date,'%Y-%m-%d')=@times GROUP BY type;");
                    cmd.Parameters.AddWithValue("@times", stime);
                }

                // Two or more entries switch to a whole month taken from the first seven
                // characters of times[0], the yyyy-MM part of a yyyy-MM-dd string; the other
                // entries are not read.
                if (times.Count > 1)
                {
                    // A first entry shorter than seven characters makes Substring throw, which
                    // ends in an empty result.
                    stime = times[0].Substring(0, 7);
                    strb.Append("date_format(date,'%Y-%m')=@times GROUP BY type;");
                    cmd.Parameters.AddWithValue("@times", stime);
                }

                // With an empty list no date condition is appended, the text ends in AND, the
                // query fails and the catch leaves an empty result; a null list fails at
                // times.Count the same way.
                sql = strb.ToString();
                cmd.CommandText = sql;
                cmd.Connection = conn;

                var rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    WorkefficiencyInfo info = new WorkefficiencyInfo();
                    info.WebTypeName = GetName(CommonUtil.GetNullDbValue(rd["type"]));
                    info.WebTypeCount = Zero(CommonUtil.GetDbZero(rd["count"]));
                    // Categories whose sum is zero or negative, the latter already clamped to 0 by
                    // Zero, are left out of the result.
                    if (info.WebTypeCount > 0)
                    {
                        ret.Add(info);
                    }
                }
                rd.Close();
            }
            catch (Exception)
            {
            }
            finally
            {
                cmd.Dispose();
                DBCPool.GetInstance().ReleaseConnection(conn);
            }
            return ret;
        }

        /// <summary>
        /// 获取名称
        /// </summary>
        private static string GetName(string value)
        {
            string name = string.Empty;
            // The cases cover the six categories the query keeps plus 'Other'; any other value
            // yields an empty name. Resource keys do not follow case order: Shopping uses
            // WebType005 and Finance WebType006.
            switch (value)
            {
                case "Other":  //其他 
                    name = TextResources.MoreGroup006;
                    break;
                case "Amusement":  //娱乐
                    name = TextResources.WebType002;
                    break;
                case "News":  //新闻
                    name = TextResources.WebType003;
                    break;
                case "BBS":  //社区论坛
                    name = TextResources.WebType004;
                    break;
                case "Finance":  //财经
                    name = TextResources.WebType006;
                    break;
                case "Shopping":  //购物
                    name = TextResources.WebType005;
                    break;
                case "Recruit":  //招聘
                    name = TextResources.WebType001;
                    break;
            }
            return name;
        }

        /// <summary>
        /// 获取in状态
        /// </summary>
        public static List<WorkefficiencyInfo> ActiveTime(string uid, List<string> times)
        {
            var ret = new List<WorkefficiencyInfo>();
            var conn = DBCPool.GetInstance().CreateConnection(DB_Type.NSEC_UCenter);
            var cmd = new MySqlCommand();
            try
            {
                string sql = string.Empty;
                StringBuilder strb = new StringBuilder();
                // idle is run time minus active time, summed over the period. Without GROUP BY the
                // sums fold all matching rows into one row, so the list normally holds a single
                // entry.
                strb.Append("SELECT uid, SUM(os_run) AS os_run,SUM(im) AS im,SUM(web) AS web,SUM(os_run - user_active) AS idle FROM tbl_stat_basic WHERE uid = @uid AND");
                cmd.Parameters.AddWithValue("@uid", uid);
                string stime = string.Empty;
                // Same date selection as WebTypeTime: one entry is a day, more select the month of
                // the first entry.
                if (times.Count == 1)
                {
                    stime = times[0].ToString();
                    strb.Append(" date_format(date,'%Y-%m-%d')=@times;");
                    cmd.Parameters.AddWithValue("@times", stime);
                }

                if (times.Count > 1)
                {
                    stime = times[0].Substring(0, 7);
                    strb.Append(" date_format(date,'%Y-%m')=@times;");
                    cmd.Parameters.AddWithValue("@times", stime);
                }

                sql = strb.ToString();
                cmd.CommandText = sql;
                cmd.Connection = conn;

                var rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    WorkefficiencyInfo info = new WorkefficiencyInfo();
                    // Every figure passes through Zero, so a negative sum, such as an idle total
                    // below zero, shows as 0.
                    info.RunTime = Zero(CommonUtil.GetDbZero(rd["os_run"]));
                    info.LeaveTime = Zero(CommonUtil.GetDbZero(rd["idle"]));
                    info.imTime = Zero(CommonUtil.GetDbZero(rd["im"]));
                    info.webTime = Zero(CommonUtil.GetDbZero(rd["web"]));
                    ret.Add(info);
                }
                rd.Close();
            }
            catch (Exception)
            {
            }
            finally
            {
                cmd.Dispose();
                DBCPool.GetInstance().ReleaseConnection(conn);
            }
            return ret;
        }

        /// <summary>
        /// 获取软件时长
        /// </summary>
        public static List<WorkefficiencyInfo> SoftWareInfo(string uid, List<string> times)
        {
            var ret = new List<WorkefficiencyInfo>();
            var conn = DBCPool.GetInstance().CreateConnection(DB_Type.NSEC_UCenter);
            var cmd = new MySqlCommand();
            try
            {
                StringBuilder strb = new StringBuilder();
                strb.Append("SELECT des, SUM(run) AS run FROM tbl_stat_software WHERE uid = @uid AND ");
                cmd.Parameters.AddWithValue("@uid", uid);
                string stime = string.Empty;

                if (times.Count == 1)
                {
                    stime = times[0].ToString();
                    strb.Append("date_format(date,'%Y-%m-%d')=@times GROUP BY des;");
                }

                if (times.Count > 1)
                {
                    stime = times[0].Substring(0, 7);
                    strb.Append("date_format(date,'%Y-%m')=@times GROUP BY des;");
                }

                // @times is bound once after both branches; with an empty list the SQL has no date
                // clause and the query fails, giving an empty result.
                cmd.Parameters.AddWithValue("@times", stime);

                string sql = strb.ToString();
                cmd.CommandText = sql;
                cmd.Connection = conn;

                var rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    // The terminal is looked up by the uid argument, not by a column, so the pool
                    // and department checks give the same answer for every row: all rows are kept
                    // or none.
                    Core.PO.Terminal ter = Core.Services.TerminalPool.GetInstance().GetComputer(uid);
                    if (ter != null)
                    {
                        if (Core.AppProfile.Token.SuperAdmin || Core.AppProfile.Token.Orgs == null ||
                            Core.AppProfile.Token.Orgs.Count <= 0 || Core.AppProfile.Token.Orgs.Contains(ter.deptID))
                        {
                            WorkefficiencyInfo info = new WorkefficiencyInfo();
                            // A missing or empty description is shown as "-".
                            info.APPname = string.IsNullOrEmpty(CommonUtil.GetNullDbValue(rd["des"]))
                                ? "-"
                                : CommonUtil.GetNullDbValue(rd["des"]);
                            info.appTime = Zero(CommonUtil.GetDbZero(rd["run"]));
                            ret.Add(info);
                        }
                    }    
                }
                rd.Close();
            }
            catch
            {
            }
            finally
            {
                cmd.Dispose();
                DBCPool.GetInstance().ReleaseConnection(conn);
            }
            return ret;
        }

        /// <summary>
        /// 获取精确地时间
        /// </summary>
        public static string DoubleToShortString(double value)
        {
            string strHour = string.Empty;
            string strMinute = string.Empty;
            string strSecond = string.Empty;

            // The cast drops any fraction of a second.
            int second = (int)value;

            if (second >= 3600)
            {
                strHour = string.Format("{0}:", second / 3600);
            }
            // Minutes within the hour are written whenever the value reaches 60, even when they
            // are 0.
            if (second >= 60)
            {
                strMinute = string.Format("{0}'", (second % 3600) / 60);
            }
            int iSecond = second % 60;
            // Seconds are written only when non-zero or when nothing else was written: 3725 gives
            // 1:2'5'', 3600 gives 1:0', 45 gives 45'' and 0 gives 0''.
            if (iSecond != 0 || (string.IsNullOrEmpty(strHour) && string.IsNullOrEmpty(strMinute)))
            {
                strSecond = string.Format("{0}''", second % 60);
            }

            return strHour + strMinute + strSecond;
        }

        /// <summary>
        /// 秒数转换
        /// </summary>
        public static string ConvertTime(double time)   // 1min = 60;  1hour = 3600  1day = 86400
        {
            // For 90061 seconds: 1 day leaves 3661, which is 1 hour, 1 minute and 1 second, so the
            // text reads 01, 01, 01, 01 with the localized unit after each part.
            string sret = "";
            // 天
            int day = (int)(time / 86400);
            // The day part is only written when at least one whole day is present, padded to two
            // digits; 100 days or more print all digits.
            if (day > 0)
            {
                if (day < 10)
                {
                    sret += "0" + day.ToString();
                }
                else
                {
                    sret += day.ToString();
                }
                sret += TextResources.day;
            }
            // 小时
            int hour = (int)((time % 86400) / 3600);
            // Hours, minutes and seconds are always written, each padded to two digits and
            // followed by its TextResources unit.
            if (hour < 10)
            {
                sret += "0" + hour.ToString();
            }
            else
            {
                sret += hour.ToString();
            }
            sret += TextResources.hour;
            // 分钟
            int minute = (int)(((time % 86400) % 3600) / 60);
            if (minute < 10)
            {
                sret += "0" + minute.ToString();
            }
            else
            {
                sret += minute.ToString();
            }
            sret += TextResources.minute;
            // 秒
            int second = (int)((time % 60));
            // time % 60 gives the same seconds as the remainder after days, hours and minutes; the
            // int cast drops any fraction.
            if (second < 10)
            {
                sret += "0" + second.ToString();
            }
            else
            {
                sret += second.ToString();
            }
            sret += TextResources.second;
            return sret;
        }

        /// <summary>
        /// 返回0
        /// </summary>
        public static int Zero(int zero)
        {
            // Clamps negative values to 0; for example -3 becomes 0 and 7 stays 7.
            if (zero < 0)
            {
                zero = 0;
            }
            return zero;
        }
    }

    public class WorkefficiencyInfo
    {
        /// <summary>
        /// WebTypeName defaults to an empty string and WebTypeCount starts at 0; each query method
        /// fills only its own fields, so the rest keep their defaults.
        /// </summary>
        public WorkefficiencyInfo(string WebTypeName = "")
        {
            this.WebTypeName = WebTypeName;
            this.WebTypeCount = 0;
        }


        public string Run { get; set; }

        public int RunTime { get; set; }

        public string Leave { get; set; }

        public int LeaveTime { get; set; }

        public string im { get; set; }

        public int imTime { get; set; }

        public string web { get; set; }

        public int webTime { get; set; }

        public string APPname { get; set; }

        public int appTime { get; set; }

        public string WebTypeName { get; set; }

        public int WebTypeCount { get; set; }

    }

    public class WorkefficiencyReport
    {
        /// <summary>
        /// The three lists start empty, so a report can be filled and read without null checks.
        /// </summary>
        public List<WorkefficiencyInfo> ActiveInfo = new List<WorkefficiencyInfo>();

        public List<WorkefficiencyInfo> AppTimeInfo = new List<WorkefficiencyInfo>();

        public List<WorkefficiencyInfo> WebTypeInfo = new List<WorkefficiencyInfo>();
    }
}
