/*
 * Reads and updates administrator rows in tbl_admin over pooled MySQL connections. Each method
 * takes a connection from DBCPool and runs one parameterized command. It swallows any exception,
 * hands the connection back and reports failure as false or null. Logon works in two steps: the
 * name-and-password overload finds the row id, then passes it to the id overload, which builds the
 * profile.
 */
using System;
using System.Data;
using Common.DB;
using MySql.Data.MySqlClient;
using NSEC.Util;
using RequestHandler1.PO;

namespace RequestHandler1.Dao
{
    public static class AdminDao
    {
        public static bool SetAdminMark(string id, int mark)
        {

            // Stays false only when the update throws. A run that matches no row still returns
            // true, because the affected-row count is not read.
            bool res = false;

            MySqlConnection dbConnection = DBCPool.GetInstance().GetConnection();

            try
            {
                using (
                    MySqlCommand dbCommand = new MySqlCommand("UPDATE tbl_admin SET mark = @mark WHERE id=@id",
                        dbConnection))
                {
                    dbCommand.Parameters.AddWithValue("@mark", mark);
                    dbCommand.Parameters.AddWithValue("@id", id);
                    dbCommand.ExecuteNonQuery();
                    dbCommand.Parameters.Clear();
                    res = true;
                }
            }
            catch
            {
            }

            DBCPool.GetInstance().ReleaseConnection(dbConnection);

            return res;
        }

        /// <summary>
        /// The caller's mark is written only on success, so on false it keeps whatever value it was
        /// passed in with.
        /// </summary>
        public static bool GetAdminMark(string id, ref int mark)
        {

            bool result = false;

            MySqlConnection dbConnection = DBCPool.GetInstance().GetConnection();

            try
            {
                int res;
                DataSet temp = new DataSet();


                using (MySqlCommand dbCommand = new MySqlCommand("SELECT * FROM tbl_admin WHERE id=@id;",
                    dbConnection))
                {
                    dbCommand.Parameters.AddWithValue("@id", id);
                    using (MySqlDataAdapter adapter = new MySqlDataAdapter(dbCommand))
                    {
                        res = adapter.Fill(temp);
                    }
                }

                // Fill returns the number of rows loaded, so a missing id (0) and a duplicated id
                // (for example 2) both leave the result false.
                if (res == 1)
                {
                    DataRow row = temp.Tables[0].Rows[0];
                    mark = Convert.ToInt32(row["mark"]);
                    result = true;
                }

            }
            catch
            {
            }

            DBCPool.GetInstance().ReleaseConnection(dbConnection);

            return result;
        }

        /// <summary>
        /// Returns null when no single row matches or the query throws.
        /// </summary>
        public static AdminProfile GetAdminProfile(string id)
        {
            AdminProfile adminProfile = null;

            MySqlConnection dbConnection = DBCPool.GetInstance().GetConnection();

            try
            {
                int res;
                DataSet temp = new DataSet();


                using (MySqlCommand dbCommand = new MySqlCommand("SELECT * FROM tbl_admin WHERE id=@id;",
                    dbConnection))
                {
                    dbCommand.Parameters.AddWithValue("@id", id);
                    using (MySqlDataAdapter adapter = new MySqlDataAdapter(dbCommand))
                    {
                        res = adapter.Fill(temp);
                    }
                }

                // Exactly one row is required. Zero rows or duplicate ids yield null.
                if (res == 1)
                {
                    DataRow row = temp.Tables[0].Rows[0];
                    adminProfile = new AdminProfile()
                    {
                        ID = DBHelper.GetString(row["id"]),
                        AdminName = DBHelper.GetString(row["name"]),
                        SuperAdmin = Convert.ToInt32(row["super_admin"]) == 1
                    };

                }

            }
            catch
            {
                adminProfile = null;
            }

            DBCPool.GetInstance().ReleaseConnection(dbConnection);

            return adminProfile;
        }

        /// <summary>
        /// The administrator a logon names (cmd 1): name and password hash (lower-hex MD5, as
        /// tbl_admin.password holds it) must both match one row; otherwise null.
        /// </summary>
        public static AdminProfile GetAdminProfile(string name, string password)
        {
            AdminProfile adminProfile = null;
            // This connection stays held while the nested GetAdminProfile call takes a second one
            // from the pool, so a logon briefly uses two connections.
            MySqlConnection dbConnection = DBCPool.GetInstance().GetConnection();
            try
            {
                DataSet temp = new DataSet();
                using (MySqlCommand dbCommand = new MySqlCommand("SELECT id FROM tbl_admin WHERE name=@name AND password=@password;", dbConnection))
                {
                    dbCommand.Parameters.AddWithValue("@name", name);
                    dbCommand.Parameters.AddWithValue("@password", password);
                    using (MySqlDataAdapter adapter = new MySqlDataAdapter(dbCommand))
                    {
                        // Only a unique name-and-password match leads to a profile. If the
                        // name-and-password pair matches two rows, the result is null.
                        if (adapter.Fill(temp) == 1)
                        {
                            adminProfile = GetAdminProfile(DBHelper.GetString(temp.Tables[0].Rows[0]["id"]));
                        }
                    }
                }
            }
            catch
            {
                adminProfile = null;
            }
            DBCPool.GetInstance().ReleaseConnection(dbConnection);
            return adminProfile;
        }
    }
}
