/*
 * Upserts one client session row inside a transaction the caller owns, so committing or rolling
 * back is left to the caller.
 */
using HyperWebServer.Model.Terminal;
using MySql.Data.MySqlClient;

namespace HyperWebServer.Dal.Terminal
{
    class ClientSessionDal
    {
        /// <summary>
        /// When the key already exists, only ip, status and activity_time are overwritten, and uid,
        /// wid and mark keep their stored values. Any error is swallowed and reported as false,
        /// leaving the transaction open for the caller to roll back.
        /// </summary>
        public static bool InsertClientSessionData(ClientSessionModel model, MySqlConnection conn, ref MySqlTransaction transaction)
        {
            bool bRes = false;

            using (MySqlCommand cmd = new MySqlCommand(
                "insert into tbl_client_session (uid, wid, mark, ip, status, activity_time) values (@uid, @wid, @mark, @ip, @status, @activity_time)"
                + "ON DUPLICATE KEY UPDATE ip = @ip, status = @status, activity_time = @activity_time;", conn))
            {
                cmd.Transaction = transaction;
                try
                {
                    cmd.Parameters.AddWithValue("@uid", model.Uid);
                    cmd.Parameters.AddWithValue("@wid", model.Wid);
                    cmd.Parameters.AddWithValue("@mark", model.Mark);
                    cmd.Parameters.AddWithValue("@ip", model.Ip);
                    cmd.Parameters.AddWithValue("@status", model.Status);
                    cmd.Parameters.AddWithValue("@activity_time", model.ActivityTime);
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
    }
}
