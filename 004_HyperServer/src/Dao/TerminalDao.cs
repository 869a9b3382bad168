using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Common.DB;
using HyperServer.PO;
using MySql.Data.MySqlClient;
using NSEC.Util;

namespace HyperServer.Dao
{
    /// <summary>
    /// Terminals in tbl_computer.
    /// </summary>
    internal static class TerminalDao
    {
        private static Terminal FromRow(DataRow row)
        {
            Terminal t = new Terminal
            {
                uid = DBHelper.GetString(row["uid"]),
                ip = DBHelper.GetString(row["ip"]),
                mark = DBHelper.GetInt(row["mark"]),
                userName = DBHelper.GetString(row["user_name"]),
                pcName = DBHelper.GetString(row["pc_name"]),
                cpu = DBHelper.GetString(row["cpu_model"]),
                memory = DBHelper.GetString(row["memory_size"]),
                osName = DBHelper.GetString(row["os_name"]),
                version = DBHelper.GetString(row["version"]),
                dept = DBHelper.GetString(row["dept"]),
                additional = DBHelper.GetString(row["additional"])
            };
            t.detailInfo = TerminalDetailInfo.FromAdditional(t.additional);
            return t;
        }

        private static DataTable Query(string sql, string uid)
        {
            DataSet ds = new DataSet();
            MySqlConnection conn = DBCPool.GetInstance().GetConnection();
            try
            {
                using (MySqlCommand cmd = new MySqlCommand(sql, conn))
                {
                    if (uid != null)
                    {
                        cmd.Parameters.AddWithValue("@uid", uid);
                    }
                    using (MySqlDataAdapter adapter = new MySqlDataAdapter(cmd))
                    {
                        adapter.Fill(ds);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "TerminalDao!Query");
            }
            DBCPool.GetInstance().ReleaseConnection(conn);
            return ds.Tables.Count > 0 ? ds.Tables[0] : null;
        }

        private static bool Execute(string sql, params object[] paras)
        {
            bool ret = false;
            MySqlConnection conn = DBCPool.GetInstance().GetConnection();
            try
            {
                using (MySqlCommand cmd = new MySqlCommand(sql, conn))
                {
                    for (int i = 0; i < paras.Length; i += 2)
                    {
                        cmd.Parameters.AddWithValue((string)paras[i], paras[i + 1]);
                    }
                    cmd.ExecuteNonQuery();
                    ret = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "TerminalDao!Execute");
            }
            DBCPool.GetInstance().ReleaseConnection(conn);
            return ret;
        }

        /// <summary>
        /// The terminal of uid, or null when it is unknown.
        /// </summary>
        public static Terminal GetTerminal(string uid)
        {
            DataTable table = Query("SELECT * FROM tbl_computer WHERE uid = @uid", uid);
            return table != null && table.Rows.Count > 0 ? FromRow(table.Rows[0]) : null;
        }

        public static List<Terminal> GetTerminals()
        {
            List<Terminal> list = new List<Terminal>();
            DataTable table = Query("SELECT * FROM tbl_computer", null);
            if (table != null)
            {
                foreach (DataRow row in table.Rows)
                {
                    list.Add(FromRow(row));
                }
            }
            return list;
        }

        public static bool UpdateMark(string uid, int mark)
        {
            return Execute("UPDATE tbl_computer SET mark = @mark WHERE uid = @uid", "@mark", mark, "@uid", uid);
        }

        public static bool SetUserName(string uid, string name, string dept)
        {
            return Execute("UPDATE tbl_computer SET user_name = @name, dept = @dept WHERE uid = @uid", "@name", name, "@dept", dept, "@uid", uid);
        }

        /// <summary>
        /// Stores the agent's basic report: a new terminal joins the default department, a known
        /// one keeps its department, mark and user name.
        /// </summary>
        public static bool InsertComputer(Terminal t, string uid)
        {
            return Execute("INSERT INTO tbl_computer (uid, cpu_model, mark, ip, memory_size, os_name, pc_name, user_name, version, dept) " +
                "VALUES (@uid, @cpu, 0, @ip, @memory, @os, @pc, @pc, @version, @dept) " +
                "ON DUPLICATE KEY UPDATE cpu_model = @cpu, ip = @ip, memory_size = @memory, os_name = @os, pc_name = @pc, version = @version",
                "@uid", uid, "@cpu", t.cpu, "@ip", t.ip, "@memory", t.memory, "@os", t.osName, "@pc", t.pcName, "@version", t.version, "@dept", t.dept);
        }

        /// <summary>
        /// Keeps the agent's &lt;DetailInfo/&gt; XML in additional, Base64 of UTF-8 as the console reads it.
        /// </summary>
        public static bool UpdateTerminalDetailInfo(string uid, string xml)
        {
            return Execute("UPDATE tbl_computer SET additional = @additional WHERE uid = @uid",
                "@additional", Convert.ToBase64String(Encoding.UTF8.GetBytes(xml)), "@uid", uid);
        }
    }
}
