/*
 * Builds web-visit reports from MySQL. It produces per-user counts of tbl_webrecord rows for one
 * month, and per-department quarterly totals with each department's share of the quarter. Each
 * private fetch method gets a connection, runs one query, copies the rows into a uid-keyed
 * dictionary and closes the connection. GetWebReport joins those dictionaries in memory into wUser
 * rows. The quarterly report calls it once per quarter and aggregates the rows by department name.
 */
using MySql.Data.MySqlClient;
using NSEC.Core.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace NSEC.ReportTemplate.Web
{
    /// <summary>
    /// One row of the per-user report; only uid, ip, username, deptname and amount are filled here,
    /// while allamount and rate stay 0.
    /// </summary>
    public class wUser
    {
        public string uid { get; set; }

        public string ip { get; set; }

        public string username { get; set; }

        public string deptname { get; set; }

        /// <summary>
        /// Number of tbl_webrecord rows for the uid in the requested months.
        /// </summary>
        public int amount { get; set; }

        public int allamount { get; set; }

        public int rate { get; set; }
    }

    /// <summary>
    /// One department-by-quarter cell of the quarterly report.
    /// </summary>
    public class wDept
    {
        public string deptname { get; set; }

        public string quarter { get; set; }

        public decimal amount { get; set; }

        /// <summary>
        /// Formatted percentage of the quarter total, or "0" when that quarter has no records.
        /// </summary>
        public string rate { get; set; }
    }

    public class WebsStatReport
    {
        private static MySqlConnection GetConn() {
            var conn = DataCon.GetConnection();
            return conn;
        }

        /// <summary>
        /// Counts records per uid across the given months. Each month m becomes the parameter value
        /// m% so that LIKE matches any date text starting with it. Both callers pass one or three
        /// months, so the trailing " OR " trimmed off below always exists.
        /// </summary>
        private static Dictionary<string, int> GetAmount(List<string> months) {
            var dict = new Dictionary<string, int>();
            var conn = GetConn();
            DataSet ds = new DataSet();
            var where = "WHERE ";
            for (int i = 0; i < months.Count; i++) {
                where += "date LIKE @month" + i + " OR ";
            }
            where = where.Substring(0, where.Length - 4);
            MySqlDataAdapter adp = new MySqlDataAdapter(
                "SELECT uid, COUNT(*) AS count FROM tbl_webrecord " + where + " GROUP BY uid", conn);
            for (int i = 0; i < months.Count; i++) {
                adp.SelectCommand.Parameters.AddWithValue("@month" + i, months[i] + "%");
            }
            adp.Fill(ds);
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++) {
                // GROUP BY uid keeps keys unique for Add; COUNT(*) comes back as a 64-bit value,
                // so it is unboxed to long before narrowing to int.
                dict.Add(ds.Tables[0].Rows[i]["uid"].ToString(),
                    (int)((long)ds.Tables[0].Rows[i]["count"]));
            }
            ds.Dispose();
            adp.Dispose();
            conn.Close();
            return dict;
        }

        /// <summary>
        /// Maps uid to department name through the dept id join; GROUP BY uid leaves one row per
        /// uid, so Add sees no duplicate key.
        /// </summary>
        private static Dictionary<string, string> GetDeptName() {
            var conn = GetConn();
            MySqlDataAdapter adp = new MySqlDataAdapter(
                "SELECT uid, dept_name FROM tbl_computer T01, tbl_dept T02 WHERE uid = uid AND T01.dept = T02.id GROUP BY uid", conn);
            DataSet ds = new DataSet();
            Dictionary<string, string> dict = new Dictionary<string, string>();
            adp.Fill(ds);
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++) {
                dict.Add(ds.Tables[0].Rows[i]["uid"].ToString(),
                    ds.Tables[0].Rows[i]["dept_name"].ToString());
            }
            ds.Dispose();
            adp.Dispose();
            conn.Close();
            return dict;
        }

        /// <summary>
        /// Nothing groups by uid here, so a uid appearing twice in tbl_computer makes Add throw
        /// ArgumentException; GetIP behaves the same way.
        /// </summary>
        private static Dictionary<string, string> GetUserName() {
            var dict = new Dictionary<string, string>();
            var conn = GetConn();
            DataSet ds = new DataSet();
            MySqlDataAdapter adp = new MySqlDataAdapter(
                "SELECT uid, user_name FROM tbl_computer", conn);
            adp.Fill(ds);
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++) {
                dict.Add(ds.Tables[0].Rows[i]["uid"].ToString(),
                    ds.Tables[0].Rows[i]["user_name"].ToString());
            }
            ds.Dispose();
            adp.Dispose();
            conn.Close();
            return dict;
        }

        private static Dictionary<string, string> GetIP() {
            var dict = new Dictionary<string, string>();
            var conn = GetConn();
            DataSet ds = new DataSet();
            MySqlDataAdapter adp = new MySqlDataAdapter(
                "SELECT uid, ip FROM tbl_computer", conn);
            adp.Fill(ds);
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++) {
                dict.Add(ds.Tables[0].Rows[i]["uid"].ToString(),
                    ds.Tables[0].Rows[i]["ip"].ToString());
            }
            ds.Dispose();
            adp.Dispose();
            conn.Close();
            return dict;
        }

        private static string LookupOrEmpty(Dictionary<string, string> dict, string key) {
            string value;
            return dict.TryGetValue(key, out value) ? value : "";
        }

        /// <summary>
        /// Starts from the visit counts, so only uids with at least one record in the months
        /// appear; the other lookups only fill in fields on those rows.
        /// </summary>
        private static List<wUser> GetWebReport(List<string> months) {
            var amountDict = GetAmount(months);
            var infoList = new List<wUser>();
            var keys = amountDict.Keys.ToList();
            var ipDict = GetIP();
            var userDict = GetUserName();
            var deptDict = GetDeptName();
            // keys was copied from amountDict, so index i and Count cover the same set of uids.
            for (int i = 0; i < amountDict.Count; i++) {
                var uid = keys[i];
                // A uid that has visits but is missing from the IP, user or department lookups
                // gets an empty value for that field.
                infoList.Add(new wUser() {
                    uid = uid,
                    ip = LookupOrEmpty(ipDict, uid),
                    amount = amountDict[uid],
                    deptname = LookupOrEmpty(deptDict, uid),
                    username = LookupOrEmpty(userDict, uid)
                });
            }
            return infoList;
        }

        /// <summary>
        /// Quarter labels in calendar order; label i names months i*3 to i*3+2 in the quarterly
        /// report and appears in wDept.quarter.
        /// </summary>
        public static List<string> GetQuarterList() {
            var list = new List<string>();
            list.Add("第一季度");
            list.Add("第二季度");
            list.Add("第三季度");
            list.Add("第四季度");
            return list;
        }

        public static List<wUser> GetWebMonthReport(string month) {
            return GetWebReport(new List<string>() { month });
        }

        /// <summary>
        /// months must hold at least 12 entries in calendar order; with fewer, months[i * 3 + a]
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public static List<wDept> GetWebQuarterlyReport(List<string> months) {
            var result = new List<wDept>();
            var reportData = new List<List<wUser>>();
            var quarterList = GetQuarterList();

            var hash = new Dictionary<string, List<string>>();
            var quarter = new List<string>();
            for (int i = 0; i < 4; i++) {
                quarter.Clear();
                for (int a = 0; a < 3; a++) {
                    quarter.Add(months[i * 3 + a]);
                }
                hash.Add(quarterList[i], quarter);
                // The shared quarter list is cleared on the next pass, so the report is fetched
                // here while the list still holds this quarter's three months.
                reportData.Add(GetWebReport(quarter));
            }
            var deptList = new List<string>();

            // Collects each distinct department name in first-seen order across all quarters;
            // users with no department contribute an empty name, which becomes its own entry.
            for (int i = 0; i < reportData.Count; i++) {
                for (int a = 0; a < reportData[i].Count; a++) {
                    string deptname = reportData[i][a].deptname;
                    AddToList(deptname, deptList);
                }
            }
            // Yields four wDept rows per department, one per quarter. Example: 30 department
            // records out of 120 in the quarter gives 0.25, times 100 gives "25.00%"; 1 of 3
            // rounds to 0.33 and gives "33.00%".
            for (int i = 0; i < deptList.Count; i++) {
                for (int a = 0; a < reportData.Count; a++) {
                    var rate = "";
                    var dept_all = GetDeptQuarterAllAmount(reportData, deptList[i], a);
                    if (dept_all != 0) {
                        rate = Math.Round(Convert.ToDecimal(GetDeptQuarterAmount(reportData, deptList[i], a) / dept_all), 2) 
                            * 100 + "%";
                    } else {
                        rate = "0";
                    }
                    result.Add(new wDept() {
                        deptname = deptList[i], 
                        quarter = quarterList[a],
                        amount = GetDeptQuarterAmount(reportData, deptList[i], a),
                        rate = rate
                    });
                }
            }
            return result;
        }

        /// <summary>
        /// Sums amount over the users whose deptname equals the given one, within one quarter's
        /// rows; a name absent from that quarter gives 0.
        /// </summary>
        private static decimal GetDeptQuarterAmount(List<List<wUser>> data, string deptname, int quarter) {
            var count = 0m;
            var list = data[quarter];
            for (int i = 0; i < list.Count; i++) {
                var tmpname = list[i].deptname;
                var amount = list[i].amount;
                if (deptname == tmpname) {
                    count += amount;
                }
            }
            return count;
        }

        /// <summary>
        /// Sums amount over every user in the quarter whatever their deptname, so the result is the
        /// quarter's total record count and serves as the rate denominator.
        /// </summary>
        private static decimal GetDeptQuarterAllAmount(List<List<wUser>> data, string deptname, int quarter) {
            var count = 0m;
            var list = data[quarter];
            for (int i = 0; i < list.Count; i++) {
                count += list[i].amount;
            }
            return count;
        }

        /// <summary>
        /// Appends item only if an equal string is not already present, and returns the same list
        /// it modified.
        /// </summary>
        private static List<string> AddToList(string item, List<string> src) {
            var isExists = false;
            for (int i = 0; i < src.Count; i ++) {
                if (src[i] == item) {
                    isExists = true;
                    break;
                }
            }
            if (!isExists)
                src.Add(item);
            return src;
        }
    }
}
