/*
 * Asks the MySQL server for the variables whose names contain basedir and returns the value column
 * of the last matching row. It returns an empty string when nothing matches or the query fails,
 * and it releases the pooled connection afterwards.
 */
using HyperServer.PO;
using MySql.Data.MySqlClient;
using NSEC.Util;

using MySQLDB = Common.DB.DBCPool;
using Common.DB;

namespace HyperServer.Dao
{
    internal static class DBParaDao
    {
        public static string GetDBDir()
        {
            string ret = "";

            MySqlConnection con = MySQLDB.GetInstance().GetConnection(DB_Type.TYPE_SERVER_SELF);

            using (MySqlCommand command = new MySqlCommand(" show variables like \"%basedir%\"", con))
            {
                try
                {
                    using (MySqlDataReader reader = command.ExecuteReader())
                    {
                        // When several rows match, each one overwrites ret, so the last row read
                        // wins.
                        while (reader.Read())
                        {
                            ret = reader["Value"].ToString();
                        }
                        reader.Close();
                    }
                }
                catch
                {
                }
                finally
                {
                    command.Dispose();
                }
            }

            MySQLDB.GetInstance().ReleaseConnection(con);

            return ret;
        }
    }
}
