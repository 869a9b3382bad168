using System;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using System.Data;
using System.Linq;

namespace NSEC.ReportTemplate.Leaktrack
{
    /// <summary>
    /// Statistic leaktrack report class
    /// </summary>
    public class LeaktrackStatReport
    {
        /// <summary>
        /// Get database connection
        /// </summary>
        /// <returns>Database connection handle</returns>
        private static MySqlConnection GetConn()
        {
            MySqlConnection msqlCon = NSEC.Core.Util.DataCon.GetConnection();

            return msqlCon;
        }

        /// <summary>
        /// Get leaktrack amount statistic
        /// </summary>
        /// <param name="months">Month list</param>
        /// <returns>dictionary</returns>
        private static Dictionary<string, int> Getleaktrack(List<string> months)
        {
            Dictionary<string, int> stat = new Dictionary<string, int>();

            MySqlConnection conn = GetConn();

            DataSet ds = new DataSet();

            string monthstr = "WHERE ";
            for (int i = 0; i < months.Count; i++)
			{
                monthstr += "date LIKE @month" + i + " OR ";
			}
            // Drops the trailing " OR " (4 characters), so months must hold at least one entry.
            monthstr = monthstr.Substring(0, monthstr.Length - 4);

            //retrieve amount
            MySqlDataAdapter sda = new MySqlDataAdapter("SELECT uid, COUNT(*) AS count FROM tbl_leaktrack " + monthstr + " GROUP BY uid", conn);
            for (int i = 0; i < months.Count; i++)
            {
                // Each month is matched as a prefix: "2013-05" becomes "2013-05%", so any date
                // starting with that text matches.
                sda.SelectCommand.Parameters.AddWithValue("@month" + i, months[i] + "%");
            }
            sda.Fill(ds);
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                // COUNT(*) comes back boxed as Int64, so it is unboxed to long first and then
                // narrowed to int.
                stat.Add(ds.Tables[0].Rows[i]["uid"].ToString(), (int)(Int64)ds.Tables[0].Rows[i]["count"]);
            }

            ds.Dispose();
            sda.Dispose();
            // Each helper takes and closes its own connection, so a report makes five separate
            // round trips.
            conn.Close();

            return stat;
        }

        /// <summary>
        /// Get leaktrace size
        /// </summary>
        /// <param name="months">month list</param>
        /// <returns>dictionary</returns>
        private static Dictionary<string, decimal> GetSize(List<string> months)
        {
            Dictionary<string, decimal> stat = new Dictionary<string, decimal>();

            MySqlConnection conn = GetConn();

            DataSet ds = new DataSet();

            string monthstr = "WHERE ";
            for (int i = 0; i < months.Count; i++)
            {
                monthstr += "date LIKE @month" + i + " OR ";
            }
            monthstr = monthstr.Substring(0, monthstr.Length - 4);

            //retrieve size
            MySqlDataAdapter sda = new MySqlDataAdapter("SELECT uid, SUM(size) AS sum FROM tbl_leaktrack " + monthstr + " GROUP BY uid", conn);
            for (int i = 0; i < months.Count; i++)
            {
                // Uses the same prefix filter as Getleaktrack, so both dictionaries cover the same
                // uids.
                sda.SelectCommand.Parameters.AddWithValue("@month" + i, months[i] + "%");
            }
            sda.Fill(ds);
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                // The sum is divided by 1024 twice and rounded to 2 decimals, e.g. 5242880 gives
                // 5.00 (MB).
                stat.Add(ds.Tables[0].Rows[i]["uid"].ToString(), Math.Round((decimal)ds.Tables[0].Rows[i]["sum"] / (decimal)1024 / (decimal)1024, 2));
            }

            ds.Dispose();
            sda.Dispose();
            conn.Close();

            return stat;
        }

        /// <summary>
        /// Get department name list
        /// </summary>
        /// <returns>Dictionary</returns>
        private static Dictionary<string, string> GetDeptName()
        {
            MySqlConnection conn = GetConn();
            MySqlDataAdapter sda;
            DataSet ds = new DataSet();

            Dictionary<string, string> data = new Dictionary<string, string>();
            // GROUP BY uid keeps one row per uid, because Add below throws on a duplicate key.
            sda = new MySqlDataAdapter("SELECT uid, dept_name FROM tbl_computer T01, tbl_dept T02 WHERE uid = uid AND T01.dept = T02.id GROUP BY uid", conn);
            sda.Fill(ds);
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                data.Add(ds.Tables[0].Rows[i]["uid"].ToString(), ds.Tables[0].Rows[i]["dept_name"].ToString());
            }

            ds.Dispose();
            sda.Dispose();
            conn.Close();

            return data;
        }

        /// <summary>
        /// Get user list
        /// </summary>
        /// <returns>Dictionary</returns>
        private static Dictionary<string, string> GetUserName()
        {
            Dictionary<string, string> data = new Dictionary<string, string>();

            MySqlConnection conn = GetConn();

            MySqlDataAdapter sda;

            DataSet ds = new DataSet();

            //retrieve user name
            sda = new MySqlDataAdapter("SELECT uid, user_name FROM tbl_computer", conn);
            sda.Fill(ds);
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                // The uid must be unique in tbl_computer, or Add throws ArgumentException.
                data.Add(ds.Tables[0].Rows[i]["uid"].ToString(), ds.Tables[0].Rows[i]["user_name"].ToString());
            }

            ds.Dispose();
            sda.Dispose();
            conn.Close();

            return data;
        }

        /// <summary>
        /// Get IP list
        /// </summary>
        /// <returns>Dictionary</returns>
        private static Dictionary<string, string> GetIP()
        {
            Dictionary<string, string> data = new Dictionary<string, string>();

            MySqlConnection conn = GetConn();

            MySqlDataAdapter sda;

            DataSet ds = new DataSet();

            //retrive computer
            sda = new MySqlDataAdapter("SELECT uid, ip FROM tbl_computer", conn);
            sda.Fill(ds);
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                // The uid must be unique in tbl_computer, or Add throws ArgumentException.
                data.Add(ds.Tables[0].Rows[i]["uid"].ToString(), ds.Tables[0].Rows[i]["ip"].ToString());
            }

            ds.Dispose();
            sda.Dispose();
            conn.Close();

            return data;
        }

        /// <summary>
        /// Get leaktrack user statistic list based on list of months
        /// </summary>
        /// <param name="months">Month list</param>
        /// <returns>List of lUser</returns>
        private static List<lUser> GetleaktrackReport(List<string> months)
        {
            Dictionary<string, decimal> size = GetSize(months);
            List<lUser> leaktrack = new List<lUser>();

            // The uids come from the size query. Each one must also exist in amounts, or the indexer
            // below throws KeyNotFoundException; a uid missing from ips, names or depts gets an empty value.
            List<string> uid = size.Keys.ToList();
            Dictionary<string, string> ips = GetIP();
            Dictionary<string, string> names = GetUserName();
            Dictionary<string, string> depts = GetDeptName();
            Dictionary<string, int> amounts = Getleaktrack(months);

            for (int i = 0; i < size.Count; i++)
            {
                string id = uid[i];
                leaktrack.Add(new lUser { uid = id, ip = Lookup(ips, id), amount = amounts[id], deptname = Lookup(depts, id), size = size[id], username = Lookup(names, id) });
            }

            return leaktrack;
        }

        /// <summary>
        /// Get a value from a map, or an empty string when the key is absent
        /// </summary>
        /// <param name="map">Source map</param>
        /// <param name="key">Key to look up</param>
        /// <returns>Value or empty string</returns>
        private static string Lookup(Dictionary<string, string> map, string key)
        {
            string value;
            return map.TryGetValue(key, out value) ? value : string.Empty;
        }

        /// <summary>
        /// Get quarter list
        /// </summary>
        /// <returns>List of string</returns>
        public static List<string> GetQuarterList()
        {
            List<string> quarterList = new List<string>();

            // A label's position in this list is the quarter index used when building and reading
            // the quarterly report.
            quarterList.Add("第一季度");
            quarterList.Add("第二季度");
            quarterList.Add("第三季度"); 
            quarterList.Add("第四季度");

            return quarterList;
        }

        /// <summary>
        /// Get leaktrack user monthly statistic
        /// </summary>
        /// <param name="month">target month</param>
        /// <returns>List of lUser</returns>
        public static List<lUser> GetleaktrackMonthReport(string month)
        {
            return GetleaktrackReport(new List<string>() { month });
        }

        /// <summary>
        /// Get leaktrack department quarterly statistic report
        /// </summary>
        /// <param name="months">target months</param>
        /// <returns>List of lDept</returns>
        public static List<lDept> GetleaktrackQuarterlyReport(List<string> months)
        {
            List<lDept> leaktrack = new List<lDept>();

            List<List<lUser>> quarterLeaktrack = new List<List<lUser>>();

            List<string> quarterList = GetQuarterList();

            //construct quarter map
            Dictionary<string, List<string>> quarterMap = new Dictionary<string, List<string>>();
            List<string> quarterMonth;
            quarterMonth = new List<string>();

            // The quarter count follows GetQuarterList, so it is four.
            int quarter = quarterList.Count;
            int month = 3;

            //build quarter month lists
            for (int i = 0; i < quarter; i++)
            {
                quarterMonth.Clear();
                for (int j = 0; j < month; j++)
			    {
                    // months must hold at least 12 entries in calendar order. Quarter i takes
                    // indices i*3 to i*3+2, so i=1 takes 3, 4 and 5. Fewer entries throw
                    // ArgumentOutOfRangeException.
                    quarterMonth.Add(months[i * 3 + j]);
			    }
                quarterMap.Add(quarterList[i], quarterMonth);
                //Get user report for current quarter
                quarterLeaktrack.Add(GetleaktrackReport(quarterMonth));
            }

            //a set of department
            //extract all the department from the quarter reports
            List<string> depts = new List<string>();
            for (int i = 0; i < quarterLeaktrack.Count; i++)
            {
                for (int j = 0; j < quarterLeaktrack[i].Count; j++)
                {
                    string deptname = quarterLeaktrack[i][j].deptname;
                    // Department names stay unique in first-seen order, which sets the row order
                    // of the result.
                    depts = AddToList(deptname, depts);
                }
            }

            //now we have four lists
            //each of them contains some leaktrack user stat
            //which belongs to different department
            for (int i = 0; i < depts.Count; i++)
            {
                for (int j = 0; j < quarterLeaktrack.Count; j++)
                {
                    // Emits one row per department per quarter, with size 0 where the department
                    // had no users that quarter.
                    leaktrack.Add(
                        new lDept()
                        {
                            deptname = depts[i],
                            quarter = quarterList[j],
                            size = GetDeptQuarterSize(quarterLeaktrack, depts[i], j),
                            //Total amount generated by single user is useless
                            //since we cannot infer the amount of the department by adding
                            //so we just assign one single user amount to the department
                            lamount = GetDeptQuarterAmount(quarterLeaktrack, depts[i], j)
                        }
                    );
                }
            }


            return leaktrack;
        }

        /// <summary>
        /// Calculate department size in a specific quarter
        /// </summary>
        /// <param name="data">Quarter array</param>
        /// <param name="deptname">Target department</param>
        /// <param name="quarter">Target quarter</param>
        /// <returns>Quarter leaktrack size in a department (GB)</returns>
        private static decimal GetDeptQuarterSize(List<List<lUser>> data, string deptname, int quarter)
        {
            decimal size = 0;

            List<lUser> single = data[quarter];

            for (int j = 0; j < single.Count; j++)
            {
                string dept = single[j].deptname;
                decimal s = single[j].size;
                if (deptname == dept)
                {
                    // User size is in MB; dividing by 1024 gives GB, and the sum is rounded once.
                    // For example, 1536 MB adds 1.5.
                    size += s / (decimal)1024;
                }
            }

            return Math.Round(size, 2);
        }

        /// <summary>
        /// Calculate department leaktrack amount in a specific quarter
        /// </summary>
        /// <param name="data">Quarter array</param>
        /// <param name="deptname">Target department</param>
        /// <param name="quarter">Target quarter</param>
        /// <returns>Quarter leaktrack times in a department</returns>
        private static decimal GetDeptQuarterAmount(List<List<lUser>> data, string deptname, int quarter)
        {
            decimal amount = 0;

            List<lUser> single = data[quarter];

            for (int j = 0; j < single.Count; j++)
            {
                string dept = single[j].deptname;
                decimal a = single[j].amount;
                if (deptname == dept)
                {
                    // Later matches overwrite earlier ones, so the result is the amount of the
                    // last matching user in list order, or 0 if none match.
                    amount = a;
                }
            }

            return amount;
        }

        /// <summary>
        /// Add to list without duplicates
        /// </summary>
        /// <param name="item"></param>
        /// <param name="src"></param>
        /// <returns></returns>
        private static List<string> AddToList(string item, List<string> src)
        {
            bool _break = false;
            for (int i = 0; i < src.Count; i++)
            {
                // Uses ordinal string equality, so names differing only in case count as different
                // departments.
                if (src[i] == item)
                {
                    _break = true;
                    break;
                }
            }
            if (!_break) src.Add(item);
            return src;
        }
    }

}
