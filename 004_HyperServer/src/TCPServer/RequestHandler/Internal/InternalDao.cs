using MySql.Data.MySqlClient;
using Common.DB;
using System;

namespace HyperServer.TCPServer.RequestHandler.Internal
{
    /// <summary>
    /// Each method gets its own pooled connection and returns it before leaving.
    /// </summary>
    static class InternalDao
    {
        /// <summary>
        /// 保存内网日志信息    如果出错返回-1
        /// </summary>
        /// <param name="log"></param>
        /// <returns></returns>
        public static int SaveInternalLog(InternalLogData log)
        {
            //如果出错返回-1
            int result;

            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB_TYPE_MGMCENTER);

            using (MySqlCommand cmd = new MySqlCommand("INSERT INTO tbl_internal_log(type, uid, message, time, additional) VALUES (@type, @uid, @message, @time, @additional);", conn))
            {
                try
                {
                    cmd.Parameters.AddWithValue("@type", (int)log.Type);
                    cmd.Parameters.AddWithValue("@uid", log.Uid);
                    cmd.Parameters.AddWithValue("@message", log.Message);
                    cmd.Parameters.AddWithValue("@time", log.Time);
                    cmd.Parameters.AddWithValue("@additional", log.Additional);
                    // The result is the number of affected rows, 1 on success; any failure returns
                    // -1 instead of throwing.
                    result = cmd.ExecuteNonQuery();
                }
                catch
                {
                    result = -1;
                }
                finally
                {
                    cmd.Dispose();
                }
            }

            DBCPool.GetInstance().ReleaseConnection(conn);

            return result;
        }

        public static InternalLogData GetInternalLog(InternalType type)
        {
            InternalLogData log = new InternalLogData();

            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB_TYPE_MGMCENTER);

            // This reads only the most recent entry of the given type, the one with the highest
            // id.
            using (MySqlCommand cmd = new MySqlCommand("SELECT time,additional FROM tbl_internal_log WHERE type=@type ORDER BY id DESC LIMIT 1;", conn))
            {
                try
                {
                    cmd.Parameters.AddWithValue("@type", (int)type);

                    using (MySqlDataReader reader = cmd.ExecuteReader())
                    {
                        // With no matching row, the returned log keeps the defaults of a new
                        // InternalLogData, and a query failure is swallowed the same way.
                        while (reader.Read())
                        {
                            log.Time = reader["time"].ToString();
                            // A NULL additional becomes an empty string, so callers never get null
                            // from this field.
                            log.Additional = reader["additional"] == DBNull.Value || reader["additional"] == null ? "" : reader["additional"].ToString();
                        }

                        reader.Close();
                    }
                }
                catch { }
                finally
                {
                    cmd.Dispose();
                }
            }

            DBCPool.GetInstance().ReleaseConnection(conn);

            return log;
        }
    }
}
