using System;
using System.Collections.Generic;
using System.Data;
using Common.DB;
using HyperServer.TCPServer.RequestHandler.Net.PO;
using MySql.Data.MySqlClient;
using NSEC.Util;

namespace HyperServer.TCPServer.RequestHandler.Net
{
    /// <summary>
    /// Web ban lists (tbl_webbanlist) and the terminals' live connections (tbl_net_globalstate).
    /// </summary>
    internal static class NetDao
    {
        public static DataSet GetWebBanList(string uid)
        {
            DataSet ds = new DataSet();
            MySqlConnection conn = DBCPool.GetInstance().GetConnection();
            try
            {
                using (MySqlCommand cmd = new MySqlCommand("SELECT * FROM tbl_webbanlist WHERE uid = @uid", conn))
                {
                    cmd.Parameters.AddWithValue("@uid", uid);
                    using (MySqlDataAdapter adapter = new MySqlDataAdapter(cmd))
                    {
                        adapter.Fill(ds);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(LOG_LEVEL.ERROR, ex, "NetDao!GetWebBanList");
            }
            DBCPool.GetInstance().ReleaseConnection(conn);
            return ds;
        }

        /// <summary>
        /// Replaces the terminal's connections with the reported list.
        /// </summary>
        internal static bool SaveNetState(string uid, List<NetState> states)
        {
            bool ret = false;
            MySqlConnection conn = DBCPool.GetInstance().GetConnection();
            MySqlTransaction trans = null;
            try
            {
                trans = conn.BeginTransaction();
                using (MySqlCommand cmd = new MySqlCommand("DELETE FROM tbl_net_globalstate WHERE uid = @uid", conn, trans))
                {
                    cmd.Parameters.AddWithValue("@uid", uid);
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "INSERT INTO tbl_net_globalstate (uid, image, local, protocol, remote, state) VALUES (@uid, @image, @local, @protocol, @remote, @state)";
                    foreach (NetState s in states)
                    {
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@uid", uid);
                        cmd.Parameters.AddWithValue("@image", s.process);
                        cmd.Parameters.AddWithValue("@local", s.local);
                        cmd.Parameters.AddWithValue("@protocol", s.protocol);
                        cmd.Parameters.AddWithValue("@remote", s.remote);
                        cmd.Parameters.AddWithValue("@state", s.state);
                        cmd.ExecuteNonQuery();
                    }
                }
                trans.Commit();
                ret = true;
            }
            catch (Exception ex)
            {
                if (trans != null)
                {
                    trans.Rollback();
                }
                Logger.Log(LOG_LEVEL.ERROR, ex, "NetDao!SaveNetState");
            }
            DBCPool.GetInstance().ReleaseConnection(conn);
            return ret;
        }
    }
}
