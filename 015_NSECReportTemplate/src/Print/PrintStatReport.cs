/*
 * Builds print statistics from the tbl_print, tbl_computer and tbl_dept tables. Each query helper
 * opens its own connection, loads one result set into a DataSet and turns it into a dictionary
 * keyed by uid. GetPrintReport joins those dictionaries in memory into one pUser row for each uid
 * that printed in the given months, and the monthly report is that join for a single month. The
 * quarterly report splits twelve months into four groups of three, builds a per-user report for
 * each group, then sums jobs and pages by department and quarter into pDept rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NSEC.Core.Util;
using System.Data;
using MySql.Data.MySqlClient;

namespace NSEC.ReportTemplate.Print {
    /// <summary>
    /// One user's print totals for the requested months: amount is the number of tbl_print rows and
    /// page is the sum of their page column.
    /// </summary>
    public  class pUser {
        public string uid {get; set;}
        public string ip {get; set;}
        public string username {get; set;}
        public string deptname {get; set;}
        public int amount { get; set; }
        public decimal page { get; set; }
    }

    /// <summary>
    /// One department's totals for one quarter, summed from the pUser rows whose deptname matches
    /// exactly; quarter holds a label from GetQuarterList.
    /// </summary>
    public class pDept {
        public string deptname { get; set; }
        public string quarter { get; set; }
        public decimal amount { get; set; }
        public decimal page { get; set; }
    }

    public class PrintStatReport {
        private static MySqlConnection GetConn(){
            MySqlConnection con = DataCon.GetConnection();
            return con;
        }

        private static Dictionary<string,int> GetAmount(List<string> months) {
            Dictionary<string,int> result = new Dictionary<string,int>();
            MySqlConnection con = GetConn();
            MySqlDataAdapter sda;
            DataSet ds = new DataSet();
            string where = "WHERE ";
            for (int i = 0; i < months.Count; i++)
            {
                where += "date LIKE @month" + i + " OR ";
            }
            where = where.Substring(0, where.Length - 4);
            sda = new MySqlDataAdapter(@"SELECT uid, COUNT(*) AS amount FROM tbl_print " + where + @" GROUP BY uid", con);
            for (int i = 0; i < months.Count; i++)
            {
                sda.SelectCommand.Parameters.AddWithValue("@month" + i, months[i] + "%");
            }
            sda.Fill(ds);
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                // COUNT(*) comes back boxed as a long, so it is unboxed as long before narrowing
                // to int; a direct int cast would throw.
                result.Add(ds.Tables[0].Rows[i]["uid"].ToString(),
                                    (int)((long)ds.Tables[0].Rows[i]["amount"]));
            }
            ds.Dispose();
            sda.Dispose();
            con.Close();
            return result;
        }

        /// <summary>
        /// Uses the same month filter as GetAmount but sums the page column per uid; the cast below
        /// expects each sum to arrive as a decimal.
        /// </summary>
        private static Dictionary<string, decimal> Getpage(List<string> months)
        {
            Dictionary<string, decimal> result = new Dictionary<string, decimal>();
            MySqlConnection con = GetConn();
            MySqlDataAdapter sda;
            DataSet ds = new DataSet();
            string where = "WHERE ";
            for (int i = 0; i < months.Count; i++)
            {
                where += "date LIKE @month" + i + " OR ";
            }
            where = where.Substring(0, where.Length - 4);
            sda = new MySqlDataAdapter(@"SELECT uid, SUM(page) AS page FROM tbl_print " + where + @" GROUP BY uid", con);
            for (int i = 0; i < months.Count; i++)
            {
                sda.SelectCommand.Parameters.AddWithValue("@month" + i, months[i] + "%");
            }
            sda.Fill(ds);
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                result.Add(ds.Tables[0].Rows[i]["uid"].ToString(), (System.Decimal)ds.Tables[0].Rows[i]["page"]);
            }
            ds.Dispose();
            sda.Dispose();
            con.Close();
            return result;
        }

        /// <summary>
        /// Maps each uid to its department name through the dept id stored on tbl_computer.
        /// Dictionary.Add throws if the query returns the same uid twice.
        /// </summary>
        private static Dictionary<string, string> GetDeptName() {
            MySqlConnection con = GetConn();
            MySqlDataAdapter sda;
            DataSet ds = new DataSet();
            Dictionary<string, string> result = new Dictionary<string, string>();
            sda = new MySqlDataAdapter(@"SELECT uid, dept_name FROM tbl_computer T01, tbl_dept T02 WHERE uid = uid AND T01.dept = T02.id GROUP BY uid", con);
            sda.Fill(ds);
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                result.Add(ds.Tables[0].Rows[i]["uid"].ToString(),
                                    (string)ds.Tables[0].Rows[i]["dept_name"].ToString());
            }
            ds.Dispose();
            sda.Dispose();
            con.Close();
            return result;
        }

        /// <summary>
        /// Maps every uid in tbl_computer to its user name; uids must be unique there or Add
        /// throws.
        /// </summary>
        private static Dictionary<string, string> GetUserName()
        {
            MySqlConnection con = GetConn();
            MySqlDataAdapter sda;
            DataSet ds = new DataSet();
            Dictionary<string, string> result = new Dictionary<string, string>();
            sda = new MySqlDataAdapter(@"SELECT uid, user_name FROM tbl_computer", con);
            sda.Fill(ds);
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                result.Add(ds.Tables[0].Rows[i]["uid"].ToString(),
                                    (string)ds.Tables[0].Rows[i]["user_name"].ToString());
            }
            ds.Dispose();
            sda.Dispose();
            con.Close();
            return result;
        }

        /// <summary>
        /// Maps every uid in tbl_computer to its ip, with the same uniqueness requirement as
        /// GetUserName.
        /// </summary>
        private static Dictionary<string, string> GetIP()
        {
            MySqlConnection con = GetConn();
            MySqlDataAdapter sda;
            DataSet ds = new DataSet();
            Dictionary<string, string> result = new Dictionary<string, string>();
            sda = new MySqlDataAdapter(@"SELECT uid, ip FROM tbl_computer", con);
            sda.Fill(ds);
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                result.Add(ds.Tables[0].Rows[i]["uid"].ToString(),
                                    (string)ds.Tables[0].Rows[i]["ip"].ToString());
            }
            ds.Dispose();
            sda.Dispose();
            con.Close();
            return result;
        }

        /// <summary>
        /// Only uids with print records in the given months appear, in the key order of the page
        /// totals. A uid missing from the ip, user name or department map gets an empty value.
        /// </summary>
        private static List<pUser> GetPrintReport(List<string> months)
        {
            Dictionary<string, decimal> pages = Getpage(months);
            List<pUser> users = new List<pUser>();
            List<string> uids = pages.Keys.ToList();
            Dictionary<string, string> ips = GetIP();
            Dictionary<string, string> usernames = GetUserName();
            Dictionary<string, string> depts = GetDeptName();
            // Unlike the ip, name and department maps, amounts is indexed directly below, so every
            // uid in pages must also be a key here; both queries group the same filtered rows by
            // uid.
            Dictionary<string, int> amounts = GetAmount(months);
            // uids is a list copy of pages.Keys so the loop can reach each key by position.
            for (int i=0; i < pages.Count; i++) {
                string uid = uids[i];
                users.Add(new pUser {
                    uid = uid,
                    ip = ips.ContainsKey(uid) ? ips[uid] : string.Empty,
                    amount = amounts[uid],
                    deptname = depts.ContainsKey(uid) ? depts[uid] : string.Empty,
                    page = pages[uid],
                    username = usernames.ContainsKey(uid) ? usernames[uid] : string.Empty
                });
            }
            return users;
        }

        /// <summary>
        /// The four quarter labels in calendar order; GetFileOperQuarterlyReport pairs index j with
        /// the j-th three-month group.
        /// </summary>
        public static List<string> GetQuarterList()
        {
            List<string> quarters = new List<string>();
            quarters.Add("第一季度");
            quarters.Add("第二季度");
            quarters.Add("第三季度");
            quarters.Add("第四季度");
            return quarters;
        }

        /// <summary>
        /// Per-user report for one month prefix, sent through the same query path as a one-element
        /// list.
        /// </summary>
        public static List<pUser> GetPrintMonthReport(string month) 
        {
            return GetPrintReport(new List<string>{month});
        }

        /// <summary>
        /// Expects at least twelve month strings in order: quarter i uses months[3i] to
        /// months[3i+2], so i = 2 takes months[6], months[7] and months[8]. The output has one row
        /// per department per quarter, departments in first-seen order and quarters in list order,
        /// with zeros where a department had no prints that quarter.
        /// </summary>
        public static List<pDept> GetFileOperQuarterlyReport(List<string> months) 
        {
            List<pDept> results = new List<pDept>();
            List<List<pUser>> datas = new List<List<pUser>>();
            List<string> quarters = GetQuarterList();
            Dictionary<string, List<string>> quartermonth = new Dictionary<string, List<string>>();
            List<string> monthpart = new List<string>();
            for (int i = 0; i < 4; i++)
            {
                // monthpart is one list reused for every quarter; GetPrintReport reads it before
                // the next Clear, so each report sees only its own three months.
                monthpart.Clear();
                for (int j = 0; j < 3; j++)
                {
                    monthpart.Add(months[i * 3 + j]);
                }
                quartermonth.Add(quarters[i], monthpart);
                datas.Add(GetPrintReport(monthpart));
            }
            // Collects the distinct department names across all quarters, including the empty name
            // given to uids with no department mapping.
            List<string> deptnames = new List<string>();
            for (int i = 0; i < datas.Count; i++)
            {
                for (int j = 0; j < datas[i].Count; j++)
                {
                    string deptname = datas[i][j].deptname;
                    AddToList(deptname, deptnames);
                }
            }
            for(int i = 0; i < deptnames.Count; i++){
                for (int j = 0; j < datas.Count; j++)
                {
                    results.Add(new pDept{
                        deptname = deptnames[i],
                        quarter = quarters[j],
                        amount = GetDeptQuarterAmount(datas, deptnames[i], j),
                        page = GetDeptQuarterPage(datas, deptnames[i], j)
                    });
                }
            }
            return results;
        }

        /// <summary>
        /// Sums the job counts of users in the given quarter whose deptname equals the name
        /// exactly; for example, users with 3 and 5 jobs in one department give 8.
        /// </summary>
        private static decimal GetDeptQuarterAmount(List<List<pUser>> data, string deptname, int quarter) 
        {
            decimal amount = 0;
            List<pUser> d = data[quarter];
            for (int i = 0; i < d.Count; i++)
            {
                string dept = d[i].deptname;
                decimal damount = d[i].amount;
                if (deptname == dept)
                    amount += damount;
            }
            return amount;
        }

        /// <summary>
        /// Page counterpart of GetDeptQuarterAmount, reading the same quarter list.
        /// </summary>
        private static decimal GetDeptQuarterPage(List<List<pUser>> data, string deptname, int quarter)
        {
            decimal page = 0;
            List<pUser> d = data[quarter];
            for (int i = 0; i < d.Count; i++)
            {
                string dept = d[i].deptname;
                decimal dpage = d[i].page;
                if (deptname == dept)
                    page += dpage;
            }
            return page;
        }

        /// <summary>
        /// Appends item only when no equal string is already present, found by linear scan, so the
        /// list keeps first-seen order without duplicates; the same list is changed in place and
        /// returned.
        /// </summary>
        private static List<string> AddToList(string item, List<string> src) 
        {
            bool bexsit = false;
            for (int i = 0; i < src.Count; i++)
            {
                if (src[i] == item) {
                    bexsit = true;
                    break;
                }
            }
            if(!bexsit)
                src.Add(item);
            return src;
        }
    }
}
