/*
 * Counts mail log rows per uid for one or more month prefixes and attaches each uid's department,
 * IP and user name. The public report methods run a LIKE prefix query on tbl_mail and tally rows
 * into eUser entries by a linear search on uid. They then call the three private lookups for every
 * entry, and each lookup opens its own connection through GetConn. Exceptions are written to the
 * console instead of being thrown, so callers get whatever was gathered before the failure, or
 * empty strings for failed lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MySql.Data.MySqlClient;
using NSEC.Core.Util;


namespace NSEC.ReportTemplate.Email
{
    public class Emailclass
    {
        public string Dept { set; get; }
        public string Ip { set; get; }
        public string Uname { set; get; }
        public double EmailTimes { set; get; }
        public string Month { set; get; }
    } 

    /// <summary>
    /// 展示最新使用邮件次数的员工（按ip筛选，去重复）
    /// </summary>
    public class EmailUser
    {
        public string uid { get; set; }
        public string user_name { get; set; }
        public string ip { get; set; }
        public int email_amount { get; set; }
    }
    /// <summary>
    /// 日志的季度数
    /// </summary>
    public class eQuarterly
    {
        public string dept { get; set; }
        public string dates { get; set; }
        public int amount3 { get; set; }
    }
    /// <summary>
    /// 某部门某季度员工查询
    /// </summary>
    public class eQuarterlyList
    {
        /// <summary>
        /// The list is created here so callers can Add to it without a null check.
        /// </summary>
        public eQuarterlyList()
        {
            le = new List<eUser>();
        }
        public List<eUser> le { get; set; }
        public int amount3 { get; set; }

    }
    /// <summary>
    /// 基于树形统计月份
    /// </summary>
    public class EmailDept
    {
        /// <summary>
        /// Starts with an empty user list so departments can be filled incrementally.
        /// </summary>
        public EmailDept()
        {
            eu = new List<EmailUser>();
        }

        public List<EmailUser> eu { get; set; }
        public string dept { get; set; }
    }
    /// <summary>
    /// 基于树形的产看某月与某个部门
    /// </summary>
    public class EmailMonth
    {
        /// <summary>
        /// Starts with an empty department list so a month node can be filled incrementally.
        /// </summary>
        public EmailMonth()
        {
            ed = new List<EmailDept>();
        }

        public List<EmailDept> ed { get; set; }
        public string date { get; set; }
    }

    /// <summary>
    /// Row returned by both report methods: amount is the number of matching tbl_mail rows for the
    /// uid, and the other fields are filled by the lookups afterwards.
    /// </summary>
    public class eUser
    {
        public string uid { get; set; }
        public string IP { get; set; }
        public string username { get; set; }
        public string deptname { get; set; }
        public int amount { get; set; }
    }

    public class EmailStatReport
    {
        /// <summary>
        /// Every query method takes its connection from here and opens and closes it itself.
        /// </summary>
        private static MySqlConnection GetConn()
        {
            MySqlConnection conn = DataCon.GetConnection();
            return conn;
        }

        /// <summary>
        /// Joins tbl_computer to tbl_dept on the dept id; if several rows match, the last one read
        /// wins, and with no match the result stays empty.
        /// </summary>
        private static String GetDeptName(string uid)
        {
            String deptName = "";

            MySqlConnection conn = GetConn();
            MySqlCommand cmd = new MySqlCommand("select dept_name from tbl_computer T01, tbl_dept T02 where T01.uid = @uid AND T01.dept = T02.id;", conn);
            //定义一个MySqlDataReader对象用来读取数据库
            MySqlDataReader reader = null;
            try
            {
                //打开数据库
                conn.Open();
                cmd.Parameters.AddWithValue("@uid", uid);
                reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    deptName = (String)reader["dept_name"];
                } 
                 
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                // The finally block still runs before this return, so the reader, command and
                // connection are released on failure too.
                return deptName;
            }

            finally
            {
                if (reader != null)
                    reader.Close();
                //释放资源   
                cmd.Dispose();
                //释放资源   
                conn.Close(); //释放资源   
            }

            return deptName;
        }

        /// <summary>
        /// Reads the ip column of the uid's tbl_computer row, keeping the last row if there are
        /// several; returns an empty string on no match or error.
        /// </summary>
        private static String GetUserIP(string uid)
        {
            String ip = "";
            MySqlConnection conn = GetConn();
            MySqlCommand cmd = new MySqlCommand("select * from tbl_computer where uid = @uid ;", conn);
                       

               //定义一个MySqlDataReader对象用来读取数据库
            MySqlDataReader reader = null;
            try
            {
                //打开数据库
                conn.Open();
                cmd.Parameters.AddWithValue("@uid", uid);
                reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    ip = (String)reader["ip"];
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                //释放资源   
                cmd.Dispose();
                //释放资源   
                conn.Close(); //释放资源   
            }
            return ip;
        }


        /// <summary>
        /// Same query as GetUserIP but reads user_name, so a uid costs two separate round trips for
        /// IP and name.
        /// </summary>
        private static String GetUserName(string uid)
        {
            String name = "";
            MySqlConnection conn = GetConn();
            MySqlCommand cmd = new MySqlCommand("select * from tbl_computer where uid = @uid ;", conn);
                       

               //定义一个MySqlDataReader对象用来读取数据库
            MySqlDataReader reader = null;
            try
            {
                //打开数据库
                conn.Open();
                cmd.Parameters.AddWithValue("@uid", uid);
                reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    name = (String)reader["user_name"];
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            finally
            {
                if (reader != null)
                    reader.Close();
                //释放资源   
                cmd.Dispose();
                //释放资源   
                conn.Close(); //释放资源   
            }
            return name;
        }

        /// <summary>
        /// One connection object serves every month: it is opened at the start of each iteration
        /// and closed in finally, which lets the next iteration open it again.
        /// </summary>
        public static List<eUser> GetEmailMonthReport(List<string> months)
        {
            MySqlConnection conn = GetConn();
            List<eUser> eus = new List<eUser>();
            // Counts accumulate across months in the same list, so a uid with 3 rows in the first
            // month and 2 in the second ends with amount 5.
            for (int i = 0; i < months.Count; i++)
            {
                MySqlCommand cmd = new MySqlCommand("select * from tbl_mail where date like @month", conn);
                // A month string m becomes the pattern m%, so any date value that starts with m
                // matches; % or _ inside m would act as wildcards.
                cmd.Parameters.AddWithValue("@month", months[i] + "%");
                //定义一个MySqlDataReader对象用来读取数据库
                MySqlDataReader reader = null;
                try
                {
                    //打开数据库
                    conn.Open();
                    reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        bool flag = false;
                        string uid = (String)reader["uid"];
                        // Linear search for an existing entry with this uid, which makes the tally
                        // quadratic in the number of distinct uids.
                        for (int j = 0; j < eus.Count; j++)
                        {
                            string uids = eus[j].uid;
                            if (uids.Equals(uid))
                            {
                                flag = true;
                                eus[j].amount += 1;
                                break;

                            }
                        }
                        if (!flag)
                        {
                            // A new uid starts at 1 because the current row is its first
                            // occurrence; the name, IP and department fields are left for the
                            // lookup pass.
                            eus.Add(new eUser() { uid = uid, amount = 1 });
                        }

                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());

                }
                finally
                {
                    if (reader != null)
                        reader.Close();
                    //释放资源   
                    cmd.Dispose();
                    //释放资源   
                    conn.Close(); //释放资源   
                }

                // This lookup pass sits inside the month loop, so entries from earlier months are
                // looked up again after every month, each time with three fresh connections per
                // entry.
                for (int j = 0; j < eus.Count; j++)
                {
                    string uid = eus[j].uid;
                    eus[j].deptname = GetDeptName(uid);
                    eus[j].IP = GetUserIP(uid);
                    eus[j].username = GetUserName(uid); 
                }
               
            }

            return eus;
        }


        /// <summary>
        /// Single-month form of the tally: it gives the same counts as GetEmailMonthReport called
        /// with a one-element list.
        /// </summary>
        public static List<eUser> GetEmailMonthReport2(String month)
        {
            MySqlConnection conn = GetConn();
            MySqlCommand cmd = new MySqlCommand("select * from tbl_mail where date like @month", conn);
            cmd.Parameters.AddWithValue("@month", month + "%");
            //定义一个MySqlDataReader对象用来读取数据库
            MySqlDataReader reader = null;
            // Created before the try so rows counted before an exception are still returned and
            // enriched.
            List<eUser> eus = new List<eUser>();
            try
            {
                //打开数据库
                conn.Open();
                reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    bool flag=false;
                    // Each tbl_mail row counts once toward its uid; the row's other columns are
                    // not read.
                    string uid = (String)reader["uid"];
                    for (int i = 0; i < eus.Count; i++)
                    {
                        string uids = eus[i].uid;
                        if (uids.Equals(uid))
                        {
                            flag =true;
                            eus[i].amount += 1;
                            break;
                        }
                    }

                    if (!flag)
                    {
                        eus.Add(new eUser() { uid = uid, amount = 1 });
                    }

                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());

            }
            finally
            {
                if (reader != null)
                    reader.Close();
                //释放资源   
                cmd.Dispose();
                //释放资源   
                conn.Close(); //释放资源   
            }

            // Runs after the connection is closed, because each lookup opens its own connection;
            // with no matching rows the list stays empty and no lookups run.
            for (int i = 0; i < eus.Count; i++)
            {
                string uid = eus[i].uid;
                eus[i].deptname = GetDeptName(uid);
                eus[i].IP = GetUserIP(uid);
                eus[i].username = GetUserName(uid);
            }

            return eus;
        }

    }
}
