/*
 * Stores and reads terminal computer details in tbl_computer. The upsert runs on a connection and
 * transaction supplied by the caller and reports failure only as false. The lookup takes its own
 * pooled master connection and returns it afterwards.
 */
using HyperWebServer.Model.Terminal;
using MySql.Data.MySqlClient;
using Common;
using Common.DB;
using NSEC.Util;
using System;
using System.Linq;

namespace HyperWebServer.Dal.Terminal
{
    class ComputerDal
    {
        /// <summary>
        /// On a duplicate key, cpu_model, ip, memory_size, os_name, pc_name, version and additional
        /// are refreshed, while mark, user_name and dept keep what was first stored for that uid.
        /// </summary>
        public static bool InsertComputerData(ComputerModel model, MySqlConnection conn, ref MySqlTransaction transaction)
        {
            bool bRes = false;

            using (MySqlCommand cmd = new MySqlCommand(
                "insert into tbl_computer (uid, cpu_model, mark, ip, memory_size, os_name, pc_name, user_name, version, dept, additional) "
                + "values (@uid, @cpu_model, @mark, @ip, @memory_size, @os_name, @pc_name, @user_name, @version, @dept, @additional)"
                + "ON DUPLICATE KEY UPDATE cpu_model = @cpu_model, ip = @ip, memory_size = @memory_size, os_name = @os_name, pc_name = @pc_name, version = @version, additional = @additional", conn))
            {
                // Attaching the caller's transaction makes this write commit or roll back together
                // with the caller's other statements.
                cmd.Transaction = transaction;
                try
                {
                    cmd.Parameters.AddWithValue("@uid", model.Uid);
                    cmd.Parameters.AddWithValue("@cpu_model", model.CpuModel);
                    cmd.Parameters.AddWithValue("@mark", model.Mark);
                    cmd.Parameters.AddWithValue("@ip", model.Ip);
                    cmd.Parameters.AddWithValue("@memory_size", model.MemorySize);
                    cmd.Parameters.AddWithValue("@os_name", model.OsName);
                    cmd.Parameters.AddWithValue("@pc_name", model.PcName);
                    cmd.Parameters.AddWithValue("@user_name", model.UserName);
                    cmd.Parameters.AddWithValue("@version", model.Version);
                    cmd.Parameters.AddWithValue("@dept", model.Dept);
                    cmd.Parameters.AddWithValue("@additional", model.Additional);
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                    bRes = true;
                }
                catch
                {
                }
            }

            return bRes;
        }

        /// <summary>
        /// 根据uid获取终端用户名
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public static string GetTerminalNameByUid(string uid)
        {
            // Stays empty both when no row matches and when the query throws, so an empty result
            // does not say which of the two happened.
            string tName = string.Empty;
            string strsql = "select user_name from tbl_computer where uid = @uid;";

            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB_Type_Master);

            try
            {
                using (MySqlCommand cmd = new MySqlCommand(strsql, conn))
                {
                    cmd.Parameters.AddWithValue("@uid", uid);
                    using (MySqlDataReader dr = cmd.ExecuteReader())
                    {
                        // If several rows share the uid, the last one read wins. A NULL user_name
                        // gives an empty string, because DBNull.ToString returns one.
                        while(dr.Read())
                        {
                            tName = dr["user_name"].ToString();
                        }
                        dr.Close();
                    }
                }
            }
            catch
            {
            }

            DBCPool.GetInstance().ReleaseConnection(conn);

            return tName;
        }
    }
}
