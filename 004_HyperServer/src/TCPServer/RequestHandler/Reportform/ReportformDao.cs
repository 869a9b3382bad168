using Common.DB;
using MySql.Data.MySqlClient;
using System.Collections.Generic;

namespace HyperServer.TCPServer.RequestHandler.Reportform
{
    internal static class ReportformDao
    {
        public static void UpdateIMCount(string uid, List<PO.IMCount> lstImCounts)
        {
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.CLOUD_MGR);
            using (MySqlCommand cmd = new MySqlCommand("INSERT INTO tbl_stat_imcount (uid, date, count) VALUES(@uid, @date, count+@count) ON DUPLICATE KEY UPDATE count = count+@count", conn))
            {
                foreach (PO.IMCount p in lstImCounts)
                {
                    try
                    {
                        cmd.Parameters.AddWithValue("@uid", uid);
                        cmd.Parameters.AddWithValue("@date", p.date);
                        cmd.Parameters.AddWithValue("@count", p.count);
                        cmd.ExecuteNonQuery();
                    }
                    catch { continue; }
                    finally { cmd.Parameters.Clear(); }
                }
                cmd.Dispose();
            }
            DBCPool.GetInstance().ReleaseConnection(conn);
        }
    }
}
