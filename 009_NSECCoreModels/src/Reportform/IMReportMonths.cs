/*
 * Derives the month-end dates covered by tbl_stat_imcount and groups them into quarters for report
 * parameters. GetMonthPara keeps a process-wide cache and reloads it from the table's oldest and
 * newest dates. It reloads only when the cache is empty or its newest month is before the current
 * month. GetQuarterPara builds on that list.
 */
using MySql.Data.MySqlClient;
using NSEC.Core.Util;
using NSEC.Core.Models;
using NSEC.Util;
using NSEC.MP.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Common.DB;

namespace NSEC.Core.Models.Reportform {
    public class IMReportMonths {
        /// <summary>
        /// Cached for the process; only filled when empty or when its latest month lies before the
        /// current month.
        /// </summary>
        private static List<DateTime> months = new List<DateTime>();
        /// <summary>
        /// 获得月份参数数组
        /// </summary>
        public static List<DateTime> GetMonthPara() {
            DateTime dateNow = DateTime.Now;
            // The test below reduces each date to Year * 12 + Month, a single month index, so
            // months compare correctly across a year boundary.
            DateTime maxDate = months.Count > 0 ? months.Max() : DateTime.Now;
            // Reloaded, replacing the list, when empty or when its newest month lies before the
            // current month.
            if (months.Count <= 0 || maxDate.Year * 12 + maxDate.Month < dateNow.Year * 12 + dateNow.Month) {
                months.Clear();
                ReportMonth DateMonth = GetReportMonth();
                // dateMonthStart is the first day of the newest stored month, and dateMonthEnd is
                // that month's last day.
                DateTime dateMonthStart = DateMonth.monthmax.AddDays(1 - DateMonth.monthmax.Day);
                DateTime dateMonthEnd = dateMonthStart.AddMonths(1).AddDays(-1);
                DateMonth.monthmax = dateMonthEnd;
                // Walks back one month at a time, adding each month-end that is not before the
                // oldest stored date, newest first. For example, a newest row mid-month and an
                // oldest row on the 10th two months back give three month-ends.
                for (DateTime i = dateMonthStart; DateTime.Compare(i.AddMonths(1).AddDays(-1), DateMonth.monthmin) >= 0; i = i.AddMonths(-1)) {
                    months.Add(i.AddMonths(1).AddDays(-1));
                }
            }
            return months;
        }
        /// <summary>
        /// 根据月份参数返回季度参数
        /// </summary>
        public static Hashtable GetQuarterPara() {
            Hashtable quarterList = new Hashtable();
            List<DateTime> MonthList = GetMonthPara();
            foreach (DateTime month in MonthList) {
                // Months with the same year and GetQuarterByDate value gather under one key, in
                // newest-first order; the Hashtable's key order is not fixed.
                string key = string.Format(TextResources.ReportNote001, month.Year, month.Month.GetQuarterByDate());
                List<DateTime> list = new List<DateTime>();

                if (quarterList.ContainsKey(key)) {
                    list = quarterList[key] as List<DateTime>;
                    if (list == null) {
                        list = new List<DateTime>();
                    }
                }
                list.Add(month);
                quarterList[key] = list;
            }
            return quarterList;
        }
        /// <summary>
        /// 获得月份列表
        /// </summary>
        private static ReportMonth GetReportMonth() {
            ReportMonth month = new ReportMonth();
            MySqlConnection conn = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            using (MySqlCommand cmd = new MySqlCommand("SELECT MIN(date)min,MAX(date)max FROM tbl_stat_imcount;", conn)) {
                try {
                    using (MySqlDataReader reader = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection)) {
                        while (reader.Read()) {
                            // On an empty table the NULL aggregates read as empty text, which
                            // Convert.ToDateTime rejects; the empty catch then returns the
                            // ReportMonth as constructed.
                            month.monthmin = Convert.ToDateTime(reader["min"].ToString());
                            month.monthmax = Convert.ToDateTime(reader["max"].ToString());
                        }
                    }
                } catch {

                } finally {
                    cmd.Dispose();
                    DBCPool.GetInstance().ReleaseConnection(conn);
                }
            }
            return month;
        }
    }
}
