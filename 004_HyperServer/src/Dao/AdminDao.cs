/*
 * Reads and writes rows of tbl_admin on the server's own database. One method updates the mark
 * column, one reads it back, and one builds an AdminProfile from the id, name and super_admin
 * columns. Each method takes a pooled connection, runs a parameterized command, catches any
 * exception and then returns the connection to the pool. Failure reaches the caller only through
 * the return value.
 */
using HyperServer.PO;
using MySql.Data.MySqlClient;
using NSEC.Util;
using System;
using System.Data;
using System.Management;
using MySQLDB = Common.DB.DBCPool;
using UtilSQLiteWrapperCommon;
using Common.DB;

namespace HyperServer.Dao
{
    public static class AdminDao
    {
        /// <summary>
        /// Returns true once the UPDATE runs without throwing, even when no row matches the id,
        /// because the affected-row count from ExecuteNonQuery is not checked.
        /// </summary>
        public static bool SetAdminMark(string id, int mark)
        {
            bool res = false;
            MySqlConnection con = MySQLDB.GetInstance().GetConnection(DB_Type.TYPE_SERVER_SELF);
            try
            {
                using (MySqlCommand command = new MySqlCommand("UPDATE tbl_admin SET mark = @mark WHERE id=@id", con))
                {
                    command.Parameters.AddWithValue("@mark", mark);
                    command.Parameters.AddWithValue("@id", id);
                    command.ExecuteNonQuery();
                    command.Parameters.Clear();
                    res = true;
                }
            }
            catch
            {
            }
            MySQLDB.GetInstance().ReleaseConnection(con);

            return res;
        }

        /// <summary>
        /// Succeeds only when exactly one row matches. With zero or several rows, or on any error,
        /// it returns false and mark keeps whatever value the caller passed in.
        /// </summary>
        public static bool GetAdminMark(string id, ref int mark)
        {
            bool res = false;

            MySqlConnection con = MySQLDB.GetInstance().GetConnection(DB_Type.TYPE_SERVER_SELF);
            try
            {
                DataSet ds = new DataSet();
                int rowCnt = 0;
                using (MySqlCommand command = new MySqlCommand("SELECT * FROM tbl_admin WHERE id=@id;", con))
                {
                    command.Parameters.AddWithValue("@id", id);
                    using (MySqlDataAdapter myDA = new MySqlDataAdapter(command))
                    {
                        rowCnt = myDA.Fill(ds);
                    }
                }

                if (rowCnt == 1)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    // Convert.ToInt32 throws on a database NULL, which the catch turns into a
                    // false result with mark left unchanged.
                    mark = Convert.ToInt32(dr["mark"]);
                    res = true;
                }
            }
            catch
            {
            }

            MySQLDB.GetInstance().ReleaseConnection(con);

            return res;
        }

        /// <summary>
        /// Returns null when no single row matches or when any read or conversion fails.
        /// </summary>
        public static AdminProfile GetAdminProfile(string id)
        {
            AdminProfile profile = null;

            MySqlConnection con = MySQLDB.GetInstance().GetConnection(DB_Type.TYPE_SERVER_SELF);
            try
            {
                DataSet ds = new DataSet();
                int rowCnt = 0;
                using (MySqlCommand command = new MySqlCommand("SELECT * FROM tbl_admin WHERE id=@id;", con))
                {
                    command.Parameters.AddWithValue("@id", id);
                    using (MySqlDataAdapter myDA = new MySqlDataAdapter(command))
                    {
                        rowCnt = myDA.Fill(ds);
                    }
                }

                if (rowCnt == 1)
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    // SuperAdmin is true only when super_admin is exactly 1, so a value such as 2
                    // gives false.
                    profile = new AdminProfile
                    {
                        ID = DBHelper.GetString(dr["id"]),
                        AdminName = DBHelper.GetString(dr["name"]),
                        SuperAdmin = Convert.ToInt32(dr["super_admin"]) == 1 ? true : false,
                    };
                }
            }
            catch
            {
                profile = null;
            }
            MySQLDB.GetInstance().ReleaseConnection(con);
            return profile;
        }
    }
}
