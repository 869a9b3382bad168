/*
 * Builds a software usage report from tbl_stat_software for a chosen time range and an optional
 * set of users. SoftFlowData assembles a parameterized query and keeps only the rows whose
 * terminal is known to TerminalPool and visible to the current admin token. It then sets each kept
 * row's share of the total run time as a percentage.
 */
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Core.Models.Monitor;
using NSEC.Core.Services;
using NSEC.Core.Util;
using NSEC.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace NSEC.Core.Models.ReportForm
{
    public class SoftStatReport
    {
        /// <summary>
        /// flg picks the date filter (0 to 5); para supplies the user ids and, for flg 5, the start
        /// and end of the range.
        /// </summary>
        public static List<ImReportInfo> SoftFlowData(int flg, OperBackgroundPara para)
        {
            List<ImReportInfo> datas = new List<ImReportInfo>();
            double total = 0;
            MySqlCommand cmd = new MySqlCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT uid,date,image,des,run FROM tbl_stat_software WHERE ");
            if (para.Uids != null && para.Uids.Count > 0)
            {
                // One placeholder per uid, e.g. three ids give " uid IN (
                // @UserID0,@UserID1,@UserID2 )", then AND so the date filter can follow.
                strSql.Append(" uid IN ( ");
                for (int i = 0; i < para.Uids.Count; i++)
                {
                    strSql.Append(i == para.Uids.Count - 1 ? string.Format("@UserID{0} )", i) : string.Format("@UserID{0},", i));
                    cmd.Parameters.AddWithValue("@UserID" + i, para.Uids[i]);
                }
                strSql.Append(" AND ");
            }

            switch (flg)
            {
                case 0://今天
                    strSql.Append(" DATE_SUB(CURDATE(), INTERVAL 0 DAY) <= date(date)");
                    break;
                // Rows from the last two days and today: date(date) must be on or after the date
                // two days before CURDATE().
                case 1:
                    strSql.Append(" DATE_SUB(CURDATE(), INTERVAL 2 DAY) <= date(date)");
                    break;
                case 2://本周 
                    strSql.Append(" DATE_SUB(CURDATE(), INTERVAL 1 WEEK) <= date(date)");
                    break;
                case 3://本月
                    strSql.Append(" DATE_SUB(CURDATE(), INTERVAL 1 MONTH) <= date(date)");
                    break;
                case 4://上月
                    // PERIOD_DIFF compares year-month values, so a difference of 1 matches the
                    // previous calendar month, including December when the current month is
                    // January.
                    strSql.Append(" PERIOD_DIFF(DATE_FORMAT(NOW(),'%Y%m'),DATE_FORMAT(date,'%Y%m')) = 1");
                    break;
                case 5://自定义
                    strSql.Append(" date >= @start AND date <= @end");
                    cmd.Parameters.AddWithValue("@start", para.Timestart);
                    cmd.Parameters.AddWithValue("@end", para.Timeend);
                    break;
            }
            var conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            try
            {
                cmd.CommandText = strSql.ToString();
                cmd.Connection = conn;
                using (MySqlDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    while (reader.Read())
                    {
                        // Per-row try: a row that fails to convert is skipped without ending the
                        // read loop.
                        try
                        {
                            var com = TerminalPool.GetInstance().GetComputer(reader["uid"].ToString());
                            if (com != null)
                            {
                                // Admins who are not super and have a non-empty org list only see
                                // terminals whose department is in that list.
                                if (!AppProfile.Token.SuperAdmin && AppProfile.Token.Orgs != null && AppProfile.Token.Orgs.Count > 0 && !AppProfile.Token.Orgs.Contains(com.deptID))
                                {
                                    continue;
                                }
                                ImReportInfo value = new ImReportInfo
                                {
                                    Uid = reader["uid"].ToString(),
                                    ProcessNm = reader["image"].ToString(),
                                    Des = CommonUtil.GetNullDbValue(reader["des"]),
                                    WebTimes = Convert.ToDouble(reader["run"]),
                                    Run = CommonUtil.ConvertTime(Convert.ToInt32(reader["run"]))
                                };
                                // total sums run only over kept rows, so the rates computed below
                                // add up across the returned list.
                                total += Convert.ToDouble(reader["run"]);
                                datas.Add(value);
                            }
                        } catch
                        {
                        }

                    }
                    reader.Close();
                }
            }
            catch (Exception e)
            {
                Logger.Log(LOG_LEVEL.ERROR, "SOFTSTAT_GET_ERROR!!" + e.Message);
            }
            finally
            {
                cmd.Dispose();
                DBCPool.GetInstance().ReleaseConnection(conn);
                strSql = null;
            }

            // When no rows were kept or every run value is zero, no Rate is assigned, which avoids
            // dividing by zero.
            if (total > 0)
            {
                foreach (ImReportInfo info in datas)
                {
                    // Share of total run time, rounded to three decimals and then scaled to a
                    // percentage: run 30 of a total 90 gives 0.333, so Rate is 33.3.
                    double webTimes = info.WebTimes / total;
                    info.Rate = Math.Round(webTimes, 3) * 100;
                }
            }
            return datas;
        }
    }
}
