/*
 * Builds file-operation statistics from a MySQL database: per-user totals for a set of months, and
 * per-department totals for each quarter. Each private helper opens its own connection, runs one
 * query, turns the rows into a dictionary keyed by uid, and closes the connection.
 * GetFileOperReport joins these maps into fUser rows. The monthly report passes one month to it.
 * The quarterly report splits twelve months into four groups of three, builds a user report for
 * each group, then sums sizes per department and quarter into fDept rows.
 */
using System;
using MySql.Data.MySqlClient;
using System.Data;
using System.Linq;
using System.Collections.Generic;
using NSEC.Core.Util;

namespace NSEC.ReportTemplate.Fileoper
{
    /// <summary>
    /// One row per active user: the summed size, in the units GetSize produces, and amount, the
    /// number of matching tbl_fileoper rows.
    /// </summary>
    public class fUser
    {
        public string uid { get; set; }//!datasource!长度:36!datasource!
        public string ip { get; set; }//!datasource!长度:30!datasource!
        public string username { get; set; }//!datasource!长度:36!datasource!
        public string deptname { get; set; }//!datasource!长度:30!datasource!
        public int amount { get; set; }//!datasource!长度:4!datasource!
        public decimal size { get; set; }//!datasource!长度:12!datasource!
    }//!datasource!类描述:月度文件操作统计!datasource!

    /// <summary>
    /// One department's total for one quarter, where quarter holds a label from GetQuarterList and
    /// size is the per-user size divided by 1024 again.
    /// </summary>
    public class fDept
    {
        public string deptname { get; set; }//!datasource!长度:30!datasource!
        public string quarter { get; set; }//!datasource!长度:12!datasource!
        public decimal size { get; set; }//!datasource!长度:12!datasource!
    }//!datasource!类描述:季度单位文件操作统计!datasource!
    public class FileoperStatReport
    {
        /// <summary>
        /// Callers close the returned connection themselves once Fill has finished.
        /// </summary>
        private static MySqlConnection GetConn()
        {
            MySqlConnection conn = DataCon.GetConnection();
            return conn;
        }

        /// <summary>
        /// Sums size per uid over rows whose date matches any given month, divides by 1024 twice
        /// and rounds to two places; a sum of 5242880 gives 5.00.
        /// </summary>
        private static Dictionary<string, decimal> GetSize(List<string> months)
        {
            Dictionary<string, decimal> dic = new Dictionary<string,decimal>();

            MySqlConnection conn = GetConn();
            MySqlDataAdapter mda;
            DataSet ds = new DataSet();

            // Produces "WHERE date LIKE @month0 OR date LIKE @month1 ..."; the Substring cuts the
            // trailing " OR ", so months needs at least one entry or only "WH" is left.
            string str = "WHERE ";
            for (int i = 0; i < months.Count; i++)
            {
                str = str + "date LIKE @month" + i + " OR ";
            }
            str = str.Substring(0, str.Length - 4);
            mda = new MySqlDataAdapter("SELECT uid, SUM(size) AS sum FROM tbl_fileoper " + str + " GROUP BY uid", conn);
            for (int i = 0; i < months.Count; i++)
            {
                // Appending % makes LIKE a prefix match, so month "M" matches every date that
                // starts with "M".
                mda.SelectCommand.Parameters.AddWithValue("@month" + i, months[i] + "%");
            }
            mda.Fill(ds);//填充数据集
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                // GROUP BY uid yields one row per uid, so Add meets no duplicate key; the cast
                // expects the SUM column to arrive as decimal.
                dic.Add(ds.Tables[0].Rows[i]["uid"].ToString(), Math.Round((decimal)ds.Tables[0].Rows[i]["sum"] / 1024 / 1024, 2));
            }
            ds.Dispose();
            mda.Dispose();
            conn.Close();
            return dic;
        }

        /// <summary>
        /// Maps uid to department name by joining each computer's dept to the department id; GROUP
        /// BY uid keeps one row per uid for Add.
        /// </summary>
        private static Dictionary<string, string> GetDeptName()
        {
            MySqlConnection conn = GetConn();
            MySqlDataAdapter mda;
            DataSet ds = new DataSet();

            mda = new MySqlDataAdapter("SELECT uid, dept_name FROM tbl_computer T01, tbl_dept T02 WHERE uid = uid AND T01.dept = T02.id GROUP BY uid", conn);
            mda.Fill(ds);//填充数据集
            Dictionary<string, string> dicdept = new Dictionary<string, string>();
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                dicdept.Add(ds.Tables[0].Rows[i]["uid"].ToString(), ds.Tables[0].Rows[i]["dept_name"].ToString());
            }
            ds.Dispose();
            mda.Dispose();
            conn.Close();
            return dicdept;
        }

        private static Dictionary<string, int> GetFileOps(List<string> months)
        {
            Dictionary<string, int> dic = new Dictionary<string, int>();
            MySqlConnection conn = GetConn();
            MySqlDataAdapter mda;
            DataSet ds = new DataSet();

            // Counts the rows per uid in the same months as GetSize.
            string str = "WHERE ";
            for (int i = 0; i < months.Count; i++)
            {
                str = str + "date LIKE @month" + i + " OR ";
            }
            str = str.Substring(0, str.Length - 4);
            mda = new MySqlDataAdapter("SELECT uid, COUNT(*) AS count FROM tbl_fileoper " + str + " GROUP BY uid", conn);
            for (int i = 0; i < months.Count; i++)
            {
                mda.SelectCommand.Parameters.AddWithValue("@month" + i, months[i] + "%");
            }
            mda.Fill(ds);//填充数据集
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                // COUNT(*) comes back boxed as a 64-bit integer, so it is unboxed as long before
                // narrowing to int.
                dic.Add(ds.Tables[0].Rows[i]["uid"].ToString(), (int)(long)ds.Tables[0].Rows[i]["count"]);
            }
            ds.Dispose();
            mda.Dispose();
            conn.Close();
            return dic;
        }
        /// <summary>
        /// This query has no GROUP BY, so a uid listed twice in tbl_computer makes Add throw
        /// ArgumentException.
        /// </summary>
        private static Dictionary<string, string> GetUserName()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            MySqlConnection conn = GetConn();
            MySqlDataAdapter mda;
            DataSet ds = new DataSet();

            mda = new MySqlDataAdapter("SELECT uid, user_name FROM tbl_computer", conn);
            mda.Fill(ds);//填充数据集
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                dic.Add(ds.Tables[0].Rows[i]["uid"].ToString(), ds.Tables[0].Rows[i]["user_name"].ToString());
            }
            ds.Dispose();
            mda.Dispose();
            conn.Close();
            return dic;
        }
        
        /// <summary>
        /// Same pattern as GetUserName, reading ip instead, with the same duplicate-uid behaviour.
        /// </summary>
        private static Dictionary<string, string> GetIP()
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            MySqlConnection conn = GetConn();
            MySqlDataAdapter mda;
            DataSet ds = new DataSet();

            mda = new MySqlDataAdapter("SELECT uid, ip FROM tbl_computer", conn);
            mda.Fill(ds);//填充数据集
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                dic.Add(ds.Tables[0].Rows[i]["uid"].ToString(), ds.Tables[0].Rows[i]["ip"].ToString());
            }
            ds.Dispose();
            mda.Dispose();
            conn.Close();
            return dic;
        }

        private static List<fUser> GetFileOperReport(List<string> months)
        {
            Dictionary<string, decimal> size = GetSize(months);
            List<fUser> list = new List<fUser>();

            // The keys are copied once, so listuid[i] lines up with the loop index up to
            // size.Count.
            List<string> listuid = size.Keys.ToList();
            Dictionary<string, string> ip = GetIP();
            Dictionary<string, string> username = GetUserName();
            Dictionary<string, string> deptname = GetDeptName();
            Dictionary<string, int> ops = GetFileOps(months);
            // Only users with file activity in the given months appear; each must also be present
            // in the count map, or the indexer throws KeyNotFoundException. A uid missing from the
            // IP, user name or department map gets an empty value.
            for (int i = 0; i < size.Count; i++)
            {
                string id = listuid[i];
                list.Add(new fUser
                {
                    uid = id,
                    ip = ip.ContainsKey(id) ? ip[id] : string.Empty,
                    amount = ops[id],
                    deptname = deptname.ContainsKey(id) ? deptname[id] : string.Empty,
                    size = size[id],
                    username = username.ContainsKey(id) ? username[id] : string.Empty
                    
                });

            }
            return list;
        }

        /// <summary>
        /// Returns the four quarter labels in order, so index i stands for quarter i+1 and matches
        /// the grouping in the quarterly report.
        /// </summary>
        public static List<string> GetQuarterList()
        {
            List<string> ret = new List<string>();
            ret.Add("第一季度");
            ret.Add("第二季度");
            ret.Add("第三季度");
            ret.Add("第四季度");
            return ret;
        }

        /// <summary>
        /// Wraps a single month in a list for the shared report builder.
        /// </summary>
        public static List<fUser> GetFileOperMonthReport(string month)
        {
            return GetFileOperReport(new List<string> { month });
        }

        /// <summary>
        /// months must hold at least twelve entries in quarter order; quarter i takes months[i*3]
        /// to months[i*3+2], so i=2 uses entries 6, 7 and 8.
        /// </summary>
        public static List<fDept> GetFileOperQuarterlyReport(List<string> months)
        {
            List<fDept> ret = new List<fDept>();
            List<List<fUser>> data = new List<List<fUser>>();
            List<string> quarters = GetQuarterList();

            Dictionary<string, List<string>> qrt2mth = new Dictionary<string, List<string>>();
            List<string> tmpQuarters = new List<string>();
            // Each round runs the full set of five queries again for its three months.
            for (int i = 0; i < 4; i++)
            {
                tmpQuarters.Clear();
                for (int j = 0; j < 3; j++)
                {
                    tmpQuarters.Add(months[i * 3 + j]);
                }
                qrt2mth.Add(quarters[i], tmpQuarters);
                // The report for these three months is built at once, before the next round clears
                // tmpQuarters.
                data.Add(GetFileOperReport(tmpQuarters));
            }
            // Collects distinct department names in first-seen order across all quarters; users
            // with no department mapping add the empty string as a name.
            List<string> depts = new List<string>();
            for (int i = 0; i < data.Count; i++)
            {
                for (int j = 0; j < data[i].Count; j++)
                {
                    string tmpdept = data[i][j].deptname;
                    AddToList(tmpdept, depts);
                }
            }
            // Output is department-major: each department gets four rows, one per quarter, with
            // size 0 where none of its users were active.
            for (int i = 0; i < depts.Count; i++)
            {
                for (int j = 0; j < data.Count; j++)
                {
                    ret.Add(new fDept
                    {
                        deptname = depts[i],
                        quarter = quarters[j],
                        size = GetDeptQuarterSize(data, depts[i], j),
                    });
                }
            }

            return ret;
        }

        /// <summary>
        /// Adds up the sizes of every user in data[quarter] whose department equals deptname.
        /// </summary>
        private static decimal GetDeptQuarterSize(List<List<fUser>> data, string deptname, int quarter)
        {
            decimal dSize = 0;
            List<fUser> qdata = data[quarter];
            for (int i = 0; i < qdata.Count; i++)
            {
                string tmpdept = qdata[i].deptname;
                decimal tmpsize = qdata[i].size;
                if (deptname == tmpdept)
                {
                    // Sizes arrive already in MB with two decimals, so dividing by 1024 again
                    // gives GB; the sum is rounded once, so users of a few MB still count.
                    dSize += tmpsize / 1024;
                }
            }
            return Math.Round(dSize, 2);
        }

        /// <summary>
        /// Linear scan that appends item only when no equal string is present; the list is changed
        /// in place and the returned reference is ignored by the caller.
        /// </summary>
        private static List<string> AddToList(string item, List<string> src)
        {
            bool Repeat = false;
            for (int i = 0; i < src.Count; i++)
            {
                if (src[i] == item)
                {
                    Repeat = true;
                    break;
                }
            }
            if (Repeat == false)
                src.Add(item);
            return src;
        }
    }
}
