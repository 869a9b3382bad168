/*
 * Finds the MySQL server's base directory by running SHOW VARIABLES with a basedir pattern on a
 * pooled connection and reading the Value column.
 */
using MySql.Data.MySqlClient;
using Newtonsoft.Json;

using ServerCore;
using ServerCore.PO;
using NSEC.Util;
using HyperServer.PO.Record;



using Common.DB;

namespace HyperServer.TCPServer.RequestHandler.Others
{
    static class BackupHandler
    {
        /// <summary>
        /// Returns the Value of the last matching row, since each Read overwrites strDBDir. When
        /// nothing matches or the query throws, the result is the empty string.
        /// </summary>
        public static string GetDBDir()
        {
            string strDBDir = "";
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DBTYPE_MYSQL_SERVER);
            using (MySqlCommand cmd = new MySqlCommand(" show variables like \"%basedir%\""))
            {
                try
                {
                    cmd.Connection = conn;
                    using (MySqlDataReader reader = cmd.ExecuteReader())
                    {


                        while (reader.Read())
                        {
                            strDBDir = reader["Value"].ToString();


                        }
                        reader.Close();
                    }
                }
                catch {
                } finally  {
                    cmd.Dispose();
                }
            }
            // Runs after the catch, so the connection is returned to the pool even when the query
            // failed.
            DBCPool.GetInstance().ReleaseConnection(conn);
            return strDBDir;
        }

    }
}
