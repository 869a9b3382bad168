/*
 * Manages identity-verification accounts stored in tbl_om_accounts and the policy that references
 * them. AccountsInfo carries one account with its staff details, and AccountPolicy carries the
 * audit flags and the sids of the accounts it covers. The static AccountsData methods read, check,
 * insert, update, delete and invalidate account rows. Each database method takes a connection from
 * DBCPool, returns it in a finally block and swallows exceptions, so failure shows up as an empty
 * list, false or -1 rather than an exception. CreateXml and GetPolicyes convert an AccountPolicy
 * to and from a Base64-encoded UTF-8 XML string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Xml;
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Common;
using NSEC.Core.Util;
using NSEC.Util;

namespace NSEC.Core.Models.Operations
{
    /// <summary>
    /// In-memory form of one tbl_om_accounts row: the Get methods fill it from a reader, and
    /// InsertAccount and UpdateAccount write its fields back as parameters.
    /// </summary>
    public class AccountsInfo
    {
        /// <summary>
        /// 身份验证账号信息
        /// </summary>
        public AccountsInfo()
        {
            // Defaults for a new account: valid, sex 0, birth as today's date in yyyy-MM-dd text,
            // a password expiring now, an empty dept and "-" as position.
            valid = 1;
            sex = 0;
            birth = DateTime.Now.ToString("yyyy-MM-dd");
            expiration_date = DateTime.Now;
            dept = "";
            position = "-";
        }
        /// <summary>
        ///账户唯一编号
        /// </summary>
        public string sid { get; set; }

        /// <summary>
        /// 账户名
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 账户密码
        /// </summary>
        public string password;

        /// <summary>
        /// 账户密码长度
        /// </summary>
        public int password_length;

        /// <summary>
        /// 账户密码策略  0为不启用账户密码策略
        /// </summary>
        public int expiration;

        /// <summary>
        /// 账户密码过期时间
        /// </summary>
        public DateTime expiration_date;

        /// <summary>
        /// 账户是否有效, 0-失效; 1-有效
        /// </summary>
        public short valid { get; set; }

        /// <summary>
        /// 员工姓名
        /// </summary>
        public string staffName { get; set; }

        /// <summary>
        /// 员工所属部门
        /// </summary>
        public string dept { get; set; }

        /// <summary>
        /// Department name from the tbl_dept join in GetAccountsDatas; InsertAccount and
        /// UpdateAccount never write it and store dept instead.
        /// </summary>
        public string deptName { get; set; }
        /// <summary>
        /// 员工职位
        /// </summary>
        public string position { get; set; }

        /// <summary>
        /// 员工性别
        /// </summary>
        public short sex { get; set; }

        /// <summary>
        /// 员工email
        /// </summary>
        public string email;

        /// <summary>
        /// 员工家庭住址
        /// </summary>
        public string address;

        /// <summary>
        /// 员工手机
        /// </summary>
        public string phone { get; set; }

        /// <summary>
        /// 员工电话
        /// </summary>
        public string tel { get; set; }

        /// <summary>
        /// Display value only, never stored: GetAccountsDatas sets it to phone, else tel, else "-".
        /// </summary>
        public string contact { get; set; }

        /// <summary>
        /// 员工出生日期
        /// </summary>
        public string birth;

        /// <summary>
        /// 附加信息
        /// </summary>
        public string additional { get; set; }
    }

    /// <summary>
    /// Identity-verification policy flags plus the sids of the accounts it lists; CreateXml writes
    /// it to XML and GetPolicyes reads it back.
    /// </summary>
    public class AccountPolicy
    {
        public short offline;
        public short allAccount;
        public short auditMode;
        /// <summary>
        /// Created non-null, so CreateXml can enumerate it and GetPolicyes can append to it without
        /// checks.
        /// </summary>
        public List<string> sids = new List<string>();

        public AccountPolicy()
        {
            // GetPolicyes returns these AuditIdentityVerify defaults when its input is empty or
            // when parsing fails before any attribute is read.
            offline = (short)AuditIdentityVerify.TS_AUDIT_OFFLINE_SKIP;
            allAccount = (short)AuditIdentityVerify.TS_AUDIT_ALL_ACCOUNTS;
            auditMode = (short)AuditIdentityVerify.TS_AUDIT_MODE_NONE;
        }
    }

    /// <summary>
    /// Static data access for accounts of account_type 1; no method keeps state between calls.
    /// </summary>
    public class AccountsData
    {
        //----------------------------------------------查询-----------------------------------------------

        /// <summary>
        /// 查询身份验证用户数
        /// </summary>
        /// <returns></returns>
        public static List<AccountsInfo> GetAccountsDatas()
        {
            List<AccountsInfo> itemList = new List<AccountsInfo>();

            // The inner join drops accounts whose staff_dept has no tbl_dept row, unlike the left
            // join in GetSelfUserList; results come back ordered by department name.
            string sql = "SELECT a.*,b.dept_name FROM tbl_om_accounts a ,tbl_dept b WHERE a.staff_dept = b.id AND a.account_type = '1' ORDER BY b.dept_name";
            // With CloseConnection, disposing the reader closes the connection; the finally block
            // then returns it to the pool before the using block disposes it.
            using (MySqlConnection connection = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                using (MySqlCommand command = new MySqlCommand(sql, connection))
                {
                    try
                    {
                        using (MySqlDataReader reader = command.ExecuteReader(CommandBehavior.CloseConnection))
                        {
                            while (reader.Read())
                            {
                                // Here dept holds the staff_dept id and deptName the joined name.
                                // Fields read through CommonUtil tolerate NULL, but valid and
                                // expiration are converted directly. A NULL in either throws, the
                                // catch ends the loop, and only the rows read before it are
                                // returned.
                                AccountsInfo item = new AccountsInfo
                                {
                                    name = reader["account_name"].ToString(),
                                    staffName = CommonUtil.GetNullDbValue(reader["staff_name"]),
                                    dept = CommonUtil.GetNullDbValue(reader["staff_dept"]),
                                    deptName = CommonUtil.GetNullDbValue(reader["dept_name"]),
                                    position = CommonUtil.GetNullDbValue(reader["staff_position"]),
                                    sid = reader["sid"].ToString(),
                                    sex = Convert.ToInt16(CommonUtil.GetDbZero(reader["staff_sex"])),
                                    password = CommonUtil.GetNullDbValue(reader["password"]),                                                 
                                    password_length = CommonUtil.GetDbZero(reader["password_length"]), 
                                    valid = Convert.ToInt16(reader["valid"]), 
                                    expiration = Convert.ToInt16(reader["expiration"].ToString()),
                                    expiration_date = reader["expiration_date"] == DBNull.Value || reader["expiration_date"] == null ? DateTime.Now : Convert.ToDateTime(reader["expiration_date"].ToString()),
                                    email = CommonUtil.GetNullDbValue(reader["staff_email"]),
                                    address = CommonUtil.GetNullDbValue(reader["staff_address"]),
                                    birth = CommonUtil.GetNullDbValue(reader["staff_birth"]),
                               
                                    tel = CommonUtil.GetNullDbValue(reader["staff_tel"]),
                                    phone = CommonUtil.GetNullDbValue(reader["office_phone"]),
                                    additional = CommonUtil.GetNullDbValue(reader["additional"])
                                };
                                // An empty position is shown as "-", matching the constructor
                                // default and the SQL in GetSelfUserList.
                                if (string.IsNullOrEmpty(item.position))
                                {
                                    item.position = "-";
                                }
                                // Office phone wins over the personal number: phone "" and tel
                                // "123" give contact "123", and both empty give "-".
                                if (!string.IsNullOrEmpty(item.phone))
                                {
                                    item.contact = item.phone;
                                }
                                else
                                {
                                    item.contact = string.IsNullOrEmpty(item.tel) ? "-" : item.tel;
                                }

                                itemList.Add(item);
                            }

                            reader.Close();
                        }
                    }
                    catch (Exception e)
                    {
                    }
                    finally
                    {
                        command.Dispose();
                        DBCPool.GetInstance().ReleaseConnection(connection);
                    }
                }
            }

            return itemList;
        }

        /// <summary>
        /// 根据用户账户名和身份证进行匹配
        /// </summary>
        /// <param name="sid">身份证号</param>
        /// <param name="name">账户名</param>
        /// <returns>是否已存在身份证号或账户名相同的账户</returns>
        public static bool IsExistSameUser(string sid, string name)
        {
            bool flag = false;
            // One row matching either the sid or the account name is enough to report a clash, so
            // a new account must differ from every existing one in both.
            string sql = "SELECT COUNT(*)count FROM tbl_om_accounts WHERE sid=@sid OR account_name=@name;";
            using (MySqlConnection connection = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                using (MySqlCommand cmd = new MySqlCommand(sql, connection))
                {
                    try
                    {
                        cmd.Parameters.AddWithValue("@sid", sid);
                        cmd.Parameters.AddWithValue("@name", name);
                        using (MySqlDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                        {
                            if (reader.Read())
                            {
                                // If the query fails, flag stays false, so an error reads the same
                                // as "no such user".
                                flag = (Convert.ToInt32(reader["count"]) > 0);
                            }
                            reader.Close();
                        }
                    }
                    catch (Exception e)
                    {
                    }
                    finally
                    {
                        cmd.Dispose();
                        DBCPool.GetInstance().ReleaseConnection(connection);
                    }
                }
            }

            return flag;
        }
        //----------------------------------------------数据库CRUD-----------------------------------------------

        /// <summary>
        /// 向tbl_om_accounts插入新的身份验证账号
        /// </summary>
        /// <param name="item">身份验证账户账户</param>
        /// <returns>执行SQL命令时，当前连接受更改的行数</returns>
        public static int InsertAccount(AccountsInfo item)
        {
            // -1 marks a failed execution; otherwise the server's affected-row count is returned,
            // which is 1 for a successful insert.
            int effectRow = -1;
            string sql = "INSERT INTO tbl_om_accounts (uid, sid, account_type, account_name, password, password_length, valid, expiration, expiration_date, ";
            sql += " staff_name, staff_dept, staff_position, staff_sex, office_phone, staff_tel, staff_email, staff_address, staff_birth, additional)";
            // uid is written as an empty string and account_type as 1, the type that
            // GetAccountsDatas and GetSelfUserList filter on, so rows inserted here are the ones
            // those queries list.
            sql += " VALUES ('', @sid, 1, @account_name, @password, @password_length, @valid, @expiration, @expiration_date, @staff_name, ";
            sql += " @staff_dept, @staff_position, @staff_sex, @office_phone,@staff_tel, @staff_email, @staff_address, @staff_birth, @additional);";

            // The connection is not in a using block; the finally below is what returns it to the
            // pool.
            MySqlConnection connection = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            using (MySqlCommand cmd = new MySqlCommand(sql, connection))
            {
                cmd.Parameters.AddWithValue("@sid", item.sid);
                cmd.Parameters.AddWithValue("@account_name", item.name);
                cmd.Parameters.AddWithValue("@password", item.password);
                cmd.Parameters.AddWithValue("@password_length", item.password_length);
                cmd.Parameters.AddWithValue("@expiration", item.expiration);
                cmd.Parameters.AddWithValue("@expiration_date", item.expiration_date);
                cmd.Parameters.AddWithValue("@valid", item.valid);
                cmd.Parameters.AddWithValue("@staff_name", item.staffName);
                cmd.Parameters.AddWithValue("@staff_dept", item.dept);
                cmd.Parameters.AddWithValue("@staff_position", item.position);
                cmd.Parameters.AddWithValue("@staff_sex", item.sex);
                cmd.Parameters.AddWithValue("@office_phone", item.phone);
                cmd.Parameters.AddWithValue("@staff_tel", item.tel);
                cmd.Parameters.AddWithValue("@staff_email", item.email);
                cmd.Parameters.AddWithValue("@staff_address", item.address);
                cmd.Parameters.AddWithValue("@staff_birth", item.birth);
                cmd.Parameters.AddWithValue("@additional", item.additional);
                try
                {
                    effectRow = cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                }
                finally
                {
                    cmd.Dispose();
                    DBCPool.GetInstance().ReleaseConnection(connection);
                }
            }
            return effectRow;
        }

        /// <summary>
        /// 向tbl_om_accounts更新身份验证账户
        /// </summary>
        /// <param name="item">身份验证账户</param>
        /// <returns>执行SQL命令时，当前连接受更改的行数</returns>
        public static int UpdateAccount(AccountsInfo item)
        {
            // Rows are matched by sid, which this statement never changes; the result is 0 when no
            // row has that sid and -1 when execution fails.
            int effectRow = -1;
            // Every column except uid, sid and account_type is overwritten from item, so callers
            // must pass a fully populated AccountsInfo, not a partial one.
            string sql = "UPDATE tbl_om_accounts SET account_name=@account_name, password=@password, password_length = @password_length, valid = @valid, expiration=@expiration, expiration_date=@expiration_date, ";
            sql += " staff_name=@staff_name, staff_dept= @staff_dept, staff_position=@staff_position, staff_sex=@staff_sex, office_phone=@office_phone, ";
            sql += " staff_tel=@staff_tel, staff_email= @staff_email, staff_address=@staff_address, staff_birth=@staff_birth, additional=@additional WHERE sid=@sid;";

            MySqlConnection connection = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            using (MySqlCommand cmd = new MySqlCommand(sql, connection))
            {
                cmd.Parameters.AddWithValue("@sid", item.sid);
                cmd.Parameters.AddWithValue("@account_name", item.name);
                cmd.Parameters.AddWithValue("@password", item.password);
                cmd.Parameters.AddWithValue("@password_length", item.password_length);
                cmd.Parameters.AddWithValue("@valid", item.valid);
                cmd.Parameters.AddWithValue("@expiration", item.expiration);
                cmd.Parameters.AddWithValue("@expiration_date", item.expiration_date);
                cmd.Parameters.AddWithValue("@staff_name", item.staffName);
                cmd.Parameters.AddWithValue("@staff_dept", item.dept);
                cmd.Parameters.AddWithValue("@staff_position", item.position);
                cmd.Parameters.AddWithValue("@staff_sex", item.sex);
                cmd.Parameters.AddWithValue("@office_phone", item.phone);
                cmd.Parameters.AddWithValue("@staff_tel", item.tel);
                cmd.Parameters.AddWithValue("@staff_email", item.email);
                cmd.Parameters.AddWithValue("@staff_address", item.address);
                cmd.Parameters.AddWithValue("@staff_birth", item.birth);
                cmd.Parameters.AddWithValue("@additional", item.additional);
                try
                {
                    effectRow = cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                }
                finally
                {
                    cmd.Dispose();
                    DBCPool.GetInstance().ReleaseConnection(connection);
                }
            }
            return effectRow;
        }

        /// <summary>
        /// Returns sid, account name, staff name, department name and position for every type-1
        /// account, including accounts without a matching department.
        /// </summary>
        public static List<AccountsInfo> GetSelfUserList()
        {
            List<AccountsInfo> itemList = new List<AccountsInfo>();

            // The left join keeps accounts whose department is missing and shows its name as '-';
            // NULL or empty positions also become '-'.
            string sql = "SELECT sid,account_name,staff_name,staff_dept,(CASE WHEN T02.dept_name IS NULL THEN '-' ELSE T02.dept_name END)dept_name " +
                         " ,(CASE WHEN staff_position IS NULL THEN '-' WHEN staff_position ='' THEN '-' ELSE staff_position END)staff_position" +
                         " FROM tbl_om_accounts T01 LEFT JOIN tbl_dept T02 ON T01.staff_dept = T02.id WHERE account_type=1;";

            MySqlConnection connection = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            using (MySqlCommand cmd = new MySqlCommand(sql, connection))
            {
                try
                {
                    using (MySqlDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                    {
                        while (reader.Read())
                        {
                            // Unlike GetAccountsDatas, dept here receives the department name, not
                            // the staff_dept id, and every other field keeps its constructor
                            // default. These items must not be passed to UpdateAccount unchanged.
                            AccountsInfo item = new AccountsInfo()
                            {
                                sid = reader["sid"].ToString(),
                                name = reader["account_name"].ToString(),
                                staffName = CommonUtil.GetNullDbValue(reader["staff_name"]),
                                dept = CommonUtil.GetNullDbValue(reader["dept_name"]),
                                position = CommonUtil.GetNullDbValue(reader["staff_position"])
                            };
                            itemList.Add(item);
                        }

                        reader.Close();
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    cmd.Dispose();
                    DBCPool.GetInstance().ReleaseConnection(connection);
                }
            }

            return itemList;
        }

        /// <summary>
        /// 删除tbl_om_accounts的身份验证账户
        /// </summary>
        /// <param name="sid">身份验证账户id</param>
        /// <returns>执行SQL命令时，当前连接受更改的行数</returns>
        public static int DisableAccount(string sid)
        {
            // Despite its name, this removes the row outright; DisableAccountValid is the method
            // that only sets valid to 0. It returns 1 when a row was deleted, 0 when none matched
            // and -1 on failure.
            int effectRow = -1;
            string sql = "DELETE FROM tbl_om_accounts WHERE sid = @sid;";
            using (MySqlConnection connection = DBCPool.GetInstance().CreateConnection(DB_Type.DB))
            {
                using (MySqlCommand cmd = new MySqlCommand(sql, connection))
                {
                    cmd.Parameters.AddWithValue("@sid", sid);
                    try
                    {
                        effectRow = cmd.ExecuteNonQuery();
                    }
                    catch (Exception e)
                    {
                    }
                    finally
                    {
                        cmd.Dispose();
                        DBCPool.GetInstance().ReleaseConnection(connection);
                    }
                }
            }

            return effectRow;
        }

        /// <summary>
        /// 改变用户的valid值
        /// </summary>
        /// <param name="sids">需要置为失效的账户sid集合</param>
        /// <returns>执行SQL命令时，当前连接受更改的行数</returns>
        public static int DisableAccountValid(List<string> sids)
        {

            // Returns the number of rows set to invalid, or -1 when execution fails. An empty list
            // leaves the parentheses empty, which the server rejects, so -1 comes back.
            int effectRow = -1;
            MySqlCommand cmd = new MySqlCommand();
            string sqlcmd = "UPDATE tbl_om_accounts SET valid=0 WHERE sid in ( {0} )";
            string sqlsid = "";

            // Builds one placeholder per sid: for ["x","y"] the statement becomes "UPDATE
            // tbl_om_accounts SET valid=0 WHERE sid in ( @sid0, @sid1 )".
            for (int i = 0; i < sids.Count; i++)
            {
                sqlsid += (i == sids.Count - 1) ? string.Format("@sid{0}", i) : string.Format("@sid{0}, ", i);
                cmd.Parameters.AddWithValue("@sid" + i, sids[i]);
            }
            sqlcmd = string.Format(sqlcmd, sqlsid);

            MySqlConnection connection = DBCPool.GetInstance().CreateConnection(DB_Type.DB);
            try
            {
                cmd.CommandText = sqlcmd;
                cmd.Connection = connection;
                effectRow = cmd.ExecuteNonQuery();

            }
            catch (Exception e)
            {
            }
            finally
            {
                cmd.Dispose();
                DBCPool.GetInstance().ReleaseConnection(connection);
            }
            return effectRow;
        }

        //----------------------------------------------Policy-----------------------------------------------
        public static string CreateXml(AccountPolicy item)
        {
            // Serializes the policy as an iv_policy element with offline, all_accounts and
            // audit_mode attributes and one account child carrying a sid per entry, then
            // Base64-encodes the UTF-8 text; GetPolicyes expects exactly this layout.
            XmlDocument xdoc = new XmlDocument();
            XmlElement xroot = xdoc.CreateElement("iv_policy");
            xroot.SetAttribute("offline", item.offline.ToString());
            xroot.SetAttribute("all_accounts", item.allAccount.ToString());
            xroot.SetAttribute("audit_mode", item.auditMode.ToString());
            xdoc.AppendChild(xroot);

            foreach (var sid in item.sids)
            {
                XmlElement xaccount = xdoc.CreateElement("account");
                xaccount.SetAttribute("sid", sid);
                xroot.AppendChild(xaccount);
            }
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(xdoc.InnerXml));
        }

        /// <summary>
        /// Reverses CreateXml; a null or empty string returns the defaults from the AccountPolicy
        /// constructor.
        /// </summary>
        public static AccountPolicy GetPolicyes(string xml)
        {
            AccountPolicy identity = new AccountPolicy();
            if (!string.IsNullOrEmpty(xml))
            {
                // Base64 decoding happens outside the try, so a string that is not valid Base64
                // throws to the caller instead of falling back to defaults.
                xml = Encoding.UTF8.GetString(Convert.FromBase64String(xml));
                XmlDocument xmlDoc = new XmlDocument();
                try
                {
                    xmlDoc.LoadXml(xml);
                    // iv_policy is looked up as the document element; any other root leaves the
                    // defaults untouched.
                    XmlNode xn = xmlDoc.SelectSingleNode("iv_policy");
                    if (xn != null && xn.Attributes != null)
                    {
                        // If an attribute is missing, the null access throws into the empty catch,
                        // and the policy is returned with whatever was set before that point.
                        identity.offline = Convert.ToInt16(xn.Attributes["offline"].Value);
                        identity.allAccount = Convert.ToInt16(xn.Attributes["all_accounts"].Value);
                        identity.auditMode = Convert.ToInt16(xn.Attributes["audit_mode"].Value);

                        // Every child of iv_policy is read as an account and must carry a sid
                        // attribute; a child without one stops the loop the same way.
                        foreach (XmlNode xnode in xn.ChildNodes)
                        {
                            identity.sids.Add(xnode.Attributes["sid"].Value);
                        }
                    }
                    return identity;
                }
                catch
                {
                }
            }
            return identity;
        }
    }
}
