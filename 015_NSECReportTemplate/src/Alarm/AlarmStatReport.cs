/*
 * Builds per-user alarm counts from tbl_alert and fills in each user's department, IP and name
 * from tbl_computer. The two public report methods read the matching alert rows and group them by
 * uid into aUser entries with a running amount. They then call the three private lookup helpers
 * once for each distinct uid. Every query gets its connection through GetConn and closes the
 * reader, command and connection in finally. Errors inside the query blocks are printed to the
 * console and not rethrown, so callers get partial or empty results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MySql.Data.MySqlClient;
using NSEC.Core.Util;

namespace NSEC.ReportTemplate.Alarm
{
    /// <summary>
    /// One report row: uid and amount are set while grouping alert rows, and IP, username and
    /// deptname are filled in afterwards by the lookup helpers.
    /// </summary>
    public class aUser
    {
        public string uid
        {
            get;
            set;
        }

        public string IP
        {
            get;
            set;
        }

        public string username
        {
            get;
            set;
        }

        public string deptname
        {
            get;
            set;
        }

        public int amount
        {
            get;
            set;
        }
    }

    public class AlarmStatReport
    {

       /// <summary>
       /// Each caller opens and closes the connection it gets here.
       /// </summary>
       private static MySqlConnection GetConn()
       {
           MySqlConnection con = NSEC.Core.Util.DataCon.GetConnection();
           return con;
       }

       /// <summary>
       /// Returns the department name for the computer whose uid is passed in dept_name, by joining
       /// tbl_computer.dept to tbl_dept.id. If several rows match, the last one read wins; if none
       /// match or the query fails, the empty string is returned.
       /// </summary>
       private static string GetDeptName(string dept_name)
       {
           string dna = "";
           MySqlConnection con = GetConn();
           string sql = "select dept_name from tbl_computer T01, tbl_dept T02 where T01.uid = @uid AND T01.dept = T02.id;";
           MySqlCommand cmd = new MySqlCommand(sql, con);
           MySqlDataReader dr = null;
           try
           {
               con.Open();
               cmd.Parameters.AddWithValue("@uid", dept_name);
               dr = cmd.ExecuteReader();
               while (dr.Read())
               {
                   dna = (string)dr["dept_name"];
               }
           }
           catch (Exception ex)
           {
               System.Console.WriteLine(ex.ToString());
               // The early return still runs the finally block, so the reader and connection are
               // closed.
               return dna;
           }
           finally
           {
               if (dr != null)
               {
                   dr.Close();
               }
               cmd.Dispose();
               con.Close();
           }
           return dna;
       } 

       /// <summary>
       /// Returns the ip column of the tbl_computer row for uid, with the last row read winning. It
       /// returns the empty string when no row matches. A DBNull ip makes the cast throw, and the
       /// catch here swallows that exception.
       /// </summary>
       private static string GetUserIP(string uid)
       {
           string ip = "";
           MySqlConnection con = GetConn();
           string sql = "select * from tbl_computer where uid = @uid ;";
           MySqlCommand cmd = new MySqlCommand(sql, con);
           MySqlDataReader dr = null;
           try
           {
               con.Open();
               cmd.Parameters.AddWithValue("@uid", uid);
               dr = cmd.ExecuteReader();
               while (dr.Read())
               {
                   ip = (string)dr["ip"];
               }
           }
           catch (Exception ex)
           {
               System.Console.WriteLine(ex.ToString());
           }
           finally
           {
               if (dr != null)
               {
                   dr.Close();
               }
               cmd.Dispose();
               con.Close();
           }
           return ip;
       }

       /// <summary>
       /// Same lookup as GetUserIP but reads user_name, so each field of each uid costs its own
       /// query.
       /// </summary>
       private static string GetUserName(string uid)
       {
           string uname = "";
           MySqlConnection con = GetConn();
           string sql = "select * from tbl_computer where uid = @uid ;";
           MySqlCommand cmd = new MySqlCommand(sql, con);
           MySqlDataReader dr = null;
           try
           {
               con.Open();
               cmd.Parameters.AddWithValue("@uid", uid);
               dr = cmd.ExecuteReader();
               while (dr.Read())
               {
                   uname = (string)dr["user_name"];
               }
           }
           catch (Exception ex)
           {
               System.Console.WriteLine(ex.ToString());
           }
           finally
           {
               if (dr != null)
               {
                   dr.Close();
               }
               cmd.Dispose();
               con.Close();
           }
           return uname;
       }

       /// <summary>
       /// Counts alerts per uid for one period, because the LIKE pattern month + "%" matches every
       /// time value that starts with month. Rows are grouped by a linear scan over the list, so
       /// alerts for uids A, B, A give [A:2, B:1] in order of first appearance.
       /// </summary>
       public static List<aUser> GetAlarmMonthReport(string month)
       {
           MySqlConnection con = GetConn();
           string sql = "select * from tbl_alert where time like @month";
           MySqlCommand cmd = new MySqlCommand(sql, con);
           cmd.Parameters.AddWithValue("@month", month + "%");
           MySqlDataReader dr = null;
           List<aUser> la = new List<aUser>();
           try
           {
               con.Open();
               dr = cmd.ExecuteReader();
               while (dr.Read())
               {
                   bool isin = false;
                   string uid = (string)dr["uid"];
                   for (int j = 0; j < la.Count; j++)
                   {
                       string nuid = la[j].uid;
                       if (nuid.Equals(uid))
                       {
                           isin = true;
                           la[j].amount += 1;
                           break;
                       }
                   }
                   if(isin == false)
                   {
                       la.Add(new aUser { uid = uid, amount = 1 });
                   }
               }
           }
           catch (Exception ex)
           {
               // If reading fails partway, the uids collected so far are still enriched and
               // returned.
               System.Console.WriteLine(ex.ToString());
           }
           finally
           {
               if (dr != null)
               {
                   dr.Close();
               }
               cmd.Dispose();
               con.Close();
           }

           // Enrichment runs after the reader and connection are closed, and each uid triggers
           // three further queries.
           for (int j = 0; j < la.Count; j++)
           {
               string nuid = la[j].uid;
               la[j].deptname = GetDeptName(nuid);
               la[j].IP = GetUserIP(nuid);
               la[j].username = GetUserName(nuid);
           }

           return la;
       }

       /// <summary>
       /// Sums alerts per uid over several periods into one list, so a uid seen in two months
       /// carries the combined count. The same connection object is opened and closed once per
       /// month. An empty months list returns an empty list without querying.
       /// </summary>
       public static List<aUser> GetAlarmMonthReport2(List<string> months)
       {
           MySqlConnection con = GetConn();
           List<aUser> la = new List<aUser>();
           for (int i = 0; i < months.Count; i++)
           {
               string sql = "select * from tbl_alert where time like @month";
               MySqlCommand cmd = new MySqlCommand(sql, con);
               cmd.Parameters.AddWithValue("@month", months[i] + "%");
               MySqlDataReader dr = null;
               try
               {
                   con.Open();
                   dr = cmd.ExecuteReader();
                   while (dr.Read())
                   {
                       bool isin = false;
                       string uid = (string)dr["uid"];
                       for (int j = 0; j < la.Count; j++)
                       {
                           string nuid = la[j].uid;
                           if (nuid.Equals(uid))
                           {
                               isin = true;
                               la[j].amount += 1;
                               break;
                           }
                       }
                       if(isin == false)
                       {
                            la.Add(new aUser{uid = uid, amount = 1});
                       }
                   }
               }
               catch (Exception ex)
               {
                   System.Console.WriteLine(ex.ToString());
               }
               finally
               {
                   if (dr != null)
                   {
                       dr.Close();
                   }
                   cmd.Dispose();
                   con.Close();
               }
               // This loop sits inside the month loop, so every uid gathered so far is looked up
               // again after each month, and the values from the last pass are returned.
               for (int j = 0; j < la.Count; j++)
               {
                   string nuid = la[j].uid;
                   la[j].deptname = GetDeptName(nuid);
                   la[j].IP = GetUserIP(nuid);
                   la[j].username = GetUserName(nuid);
               }
           }

           return la;
       }
    }
}
