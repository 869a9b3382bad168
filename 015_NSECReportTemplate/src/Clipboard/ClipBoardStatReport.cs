/*
 * Counts clipboard events per uid in tbl_clipboard for a set of month prefixes. It then attaches
 * each uid's IP, user name and department, which come from separate lookup dictionaries over
 * tbl_computer and tbl_dept, joined in memory. The monthly report returns these per-user rows for
 * one month. The quarterly report runs the same per-user report for four groups of three months
 * and sums the counts by department and quarter. Every query method opens its own connection,
 * fills a DataSet and closes the connection before returning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using MySql.Data.MySqlClient;
using NSEC.Core.Util;
using System.Windows.Forms;

namespace NSEC.ReportTemplate.Clipboard
{
    public class ClipBoardStatReport
    {
        /// <summary>
        /// Every query method below takes its own connection here and closes it after filling.
        /// </summary>
        private static MySqlConnection GetConn()
        {
            MySqlConnection mySql = DataCon.GetConnection();
            return mySql;
        }

        /// <summary>
        /// Returns uid to event count for rows whose time column starts with any of the given month
        /// strings. months must be non-empty, since with no entries the trim below cuts into "WHERE
        /// " itself.
        /// </summary>
        private static Dictionary<String, Decimal> GetAmount(List<string> months)
        {
            Dictionary<String, Decimal> dict = new Dictionary<String, Decimal>();
            MySqlConnection mySql = GetConn();
            MySqlDataAdapter _DataAdapter;
            DataSet dd = new DataSet();
            MySqlCommand cmd = new MySqlCommand();
            string strSql = "WHERE ";
            for (int i = 0; i < months.Count; i++)
            {
                // Each month becomes its own parameter with a trailing % so LIKE matches by
                // prefix. For months {"A","B"} the clause becomes "WHERE time LIKE @m0 OR time
                // LIKE @m1" with @m0 = "A%".
                strSql += "time LIKE @m" + i + " OR ";
                cmd.Parameters.AddWithValue("@m" + i, months[i] + "%");
            }

            // Drops the trailing " OR " (four characters) left by the last loop pass.
            strSql = strSql.Substring(0, strSql.Length - 4);

            cmd.CommandText = "SELECT uid, count(*) AS count FROM tbl_clipboard "
                + strSql + " GROUP BY uid";
            cmd.Connection = mySql;
            _DataAdapter = new MySqlDataAdapter(cmd);
            _DataAdapter.Fill(dd);

            for (int i = 0; i < dd.Tables[0].Rows.Count; i++)
            {
                // count(*) arrives boxed as Int64 and must be unboxed as that exact type before
                // widening to Decimal.
                dict.Add(dd.Tables[0].Rows[i]["uid"].ToString(), (Decimal)((Int64)dd.Tables[0].Rows[i]["count"]));
            }
            dd.Dispose();
            _DataAdapter.Dispose();
            mySql.Close();
            return dict;
        }

        /// <summary>
        /// Grouping by uid yields one row per uid, so Add below meets no duplicate key.
        /// </summary>
        private static Dictionary<String, String> GetDeptName()
        {
            MySqlConnection mySql = GetConn();
            MySqlDataAdapter _DataAdapter;
            DataSet dd = new DataSet();
            Dictionary<String, String> dict = new Dictionary<String, String>();
            _DataAdapter = new MySqlDataAdapter("SELECT uid, dept_name FROM tbl_computer T01, tbl_dept T02 "
                + "WHERE uid = uid AND T01.dept = T02.id GROUP BY uid", mySql);
            _DataAdapter.Fill(dd);
            for (int i = 0; i < dd.Tables[0].Rows.Count; i++)
            {
                dict.Add(dd.Tables[0].Rows[i]["uid"].ToString(), dd.Tables[0].Rows[i]["dept_name"].ToString());
            }
            dd.Dispose();
            _DataAdapter.Dispose();
            mySql.Close();
            return dict;
        }

        /// <summary>
        /// Add throws if tbl_computer holds the same uid twice, so uid is expected to be unique
        /// there. GetIP relies on the same.
        /// </summary>
        private static Dictionary<String, String> GetUserName()
        {
            Dictionary<String, String> dict = new Dictionary<String, String>();
            MySqlConnection mySql = GetConn();
            MySqlDataAdapter _DataAdapter;
            DataSet dd = new DataSet();
            _DataAdapter = new MySqlDataAdapter("SELECT uid, user_name FROM tbl_computer", mySql);
            _DataAdapter.Fill(dd);

            for (int i = 0; i < dd.Tables[0].Rows.Count; i++)
            {
                dict.Add(dd.Tables[0].Rows[i]["uid"].ToString(), dd.Tables[0].Rows[i]["user_name"].ToString());
            }
            dd.Dispose();
            _DataAdapter.Dispose();
            mySql.Close();
            return dict;
        }

        private static Dictionary<String, String> GetIP()
        {
            Dictionary<String, String> dict = new Dictionary<String, String>();
            MySqlConnection mySql = GetConn();
            MySqlDataAdapter _DataAdapter;
            DataSet dd = new DataSet();
            _DataAdapter = new MySqlDataAdapter("SELECT uid, ip FROM tbl_computer", mySql);
            _DataAdapter.Fill(dd);

            for (int i = 0; i < dd.Tables[0].Rows.Count; i++)
            {
                dict.Add(dd.Tables[0].Rows[i]["uid"].ToString(), dd.Tables[0].Rows[i]["ip"].ToString());
            }
            dd.Dispose();
            _DataAdapter.Dispose();
            mySql.Close();
            return dict;
        }

        /// <summary>
        /// A uid with events but no tbl_computer row or no department gets an empty value for the
        /// missing fields.
        /// </summary>
        private static List<cbUser> GetClipBoardReport(List<string> months)
        {
            Dictionary<String, Decimal> dAmount = GetAmount(months);

            List<cbUser> data = new List<cbUser>();
            // Keys are copied to a list so index j can walk them alongside dAmount. Output rows
            // follow the dictionary's key order.
            List<String> uids = dAmount.Keys.ToList<String>();
            Dictionary<String, String> dIP = GetIP();
            Dictionary<String, String> dUserName = GetUserName();
            Dictionary<String, String> dDeptName = GetDeptName();

            for (int j = 0; j < dAmount.Count; j++)
            {
                string k = uids[j];
                // A computer missing from the IP, user or department lookup is not skipped; it
                // gets an empty value there.
                data.Add(new cbUser() { uid = k, ip = dIP.ContainsKey(k) ? dIP[k] : String.Empty, deptname = dDeptName.ContainsKey(k) ? dDeptName[k] : String.Empty, amount = dAmount[k], username = dUserName.ContainsKey(k) ? dUserName[k] : String.Empty });
            }
            return data;
        }

        /// <summary>
        /// Returns four quarter labels whose order fixes the quarter index used by the quarterly
        /// report.
        /// </summary>
        public static List<String> GetQuarterList()
        {
            List<String> list = new List<string>();
            list.Add("第一季度");
            list.Add("第二季度");
            list.Add("第三季度");
            list.Add("第四季度");
            return list;
        }

        /// <summary>
        /// Wraps one month as a one-entry list for the shared per-user report.
        /// </summary>
        public static List<cbUser> GetClipBoardMonthReport(string month)
        {
            List<string> months = new List<string>();
            months.Add(month);
            return GetClipBoardReport(months);
        }

        /// <summary>
        /// Expects at least twelve months in order. Quarter i uses months[3i] to months[3i+2], so i
        /// = 2 takes entries 6, 7 and 8. The result holds four rows per department, one per quarter
        /// in GetQuarterList order, including zero amounts.
        /// </summary>
        public static List<cbDept> GetClipBoardQuarterlyReport(List<string> months)
        {
            List<cbDept> rlt = new List<cbDept>();
            List<List<cbUser>> data = new List<List<cbUser>>();
            List<String> quarters = GetQuarterList(); ;

            Dictionary<String, List<String>> dQtoM = new Dictionary<String, List<String>>();
            List<String> list = new List<string>();
            for (int i = 0; i < 4; i++)
            {
                // GetClipBoardReport reads the list before the next pass clears and refills it.
                list.Clear();
                for (int j = 0; j < 3; j++)
                {
                    list.Add(months[i * 3 + j]);
                }
                dQtoM.Add(quarters[i], list);
                data.Add(GetClipBoardReport(list));

            }

            // Collects distinct department names in first-seen order across all quarters. Users
            // with no department contribute the empty string as one group.
            List<String> deptnames = new List<string>();
            for (int i = 0; i < data.Count; i++)
            {
                for (int j = 0; j < data[i].Count; j++)
                {
                    String deptname = data[i][j].deptname;
                    AddToList(deptname, deptnames);
                }
            }

            // Departments form the outer loop and quarters the inner, so rows come grouped by
            // department: all four quarters of the first department, then the next.
            for (int j = 0; j < deptnames.Count; j++)
            {
                for (int i = 0; i < data.Count; i++)
                {
                    rlt.Add(new cbDept() {
                        deptname = deptnames[j],
                        quarter = quarters[i],
                        amount = GetDeptQuarterAmount(data, deptnames[j], i)
                    });
                }
            }

            return rlt;
        }

        /// <summary>
        /// Sums the amounts of users in the given quarter index whose deptname matches exactly, and
        /// returns 0 when none match.
        /// </summary>
        private static Decimal GetDeptQuarterAmount(List<List<cbUser>> data, String deptname, int quarter)
        {
            Decimal amount = 0;
            List<cbUser> users = data[quarter];
            for (int i = 0; i < users.Count; i++)
            {
                String d = users[i].deptname;
                Decimal a = users[i].amount;
                if (deptname == d)
                {
                    amount += a;
                }
            }
            return amount;
        }

        /// <summary>
        /// Appends item only if no equal string is already present, keeping insertion order. It
        /// returns the same list, which callers here ignore.
        /// </summary>
        private static List<String> AddToList(String item, List<String> src)
        {
            bool used = false;
            for (int i = 0; i < src.Count; i++)
            {
                if (src[i] == item)
                {
                    used = true;
                    break;
                }
            }
            if (!used) src.Add(item);
            return src;
        }
    }
}
