using MySql.Data.MySqlClient;
using NSEC.Util;
using System;
using System.Collections.Generic;
using System.Text;
using Common.DB;
using HyperServer.TCPServer.RequestHandler.NAC.PO;

namespace HyperServer.TCPServer.RequestHandler.NAC
{
    /// <summary>
    /// Every method here takes a pooled connection and returns it to DBCPool at the end, also after
    /// a caught exception.
    /// </summary>
    class NACDao
    {
        /// <summary>
        /// 保存网络设备信息
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="lstDevices"></param>
        /// <returns></returns>
        public static bool SaveNACDeviceInfo(string uid, List<NACDevice> lstDevices)
        {
            bool result = false;

            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB_TYPE_MGMCENTER);

            try
            {
                // The whole table is cleared for all uids, not just this one, before the batch
                // insert, so each report replaces the full device list. A failed delete is ignored
                // and the insert still runs.
                using (MySqlCommand cmd = new MySqlCommand("DELETE FROM tbl_nac_device;", conn))
                {
                    try
                    {
                        cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                    }
                    catch { }
                }

                StringBuilder query = new StringBuilder();
                // All devices go into one multi-row statement. INSERT IGNORE skips rows that clash
                // with an existing key instead of failing the batch.
                query.Append("INSERT IGNORE INTO tbl_nac_device (id, name, friendly_name, description, uid, ip, mac) VALUES ");

                using (MySqlCommand cmd = new MySqlCommand())
                {
                    cmd.Parameters.AddWithValue("@uid", uid);
                    for (int i = 0; i < lstDevices.Count; i++)
                    {
                        // Each row gets parameter names suffixed with its index, e.g. @id0, @id1,
                        // while all rows share one @uid. An empty list would leave "VALUES " with
                        // no rows, which is why the caller checks the count first.
                        query.Append(String.Format("(@id{0},@name{0},@friendlyname{0},@description{0},@uid,@ip{0},@mac{0})", i));
                        if (i < lstDevices.Count - 1)
                        {
                            query.Append(",");
                        }

                        cmd.Parameters.AddWithValue("@id" + i, lstDevices[i].id);
                        cmd.Parameters.AddWithValue("@name" + i, lstDevices[i].name);
                        cmd.Parameters.AddWithValue("@friendlyname" + i, lstDevices[i].friendly_name);
                        cmd.Parameters.AddWithValue("@description" + i, lstDevices[i].description);
                        cmd.Parameters.AddWithValue("@ip" + i, lstDevices[i].ip);
                        cmd.Parameters.AddWithValue("@mac" + i, lstDevices[i].mac);
                    }

                    cmd.Connection = conn;
                    cmd.CommandText = query.ToString();
                    // This returns true when at least one row was inserted; if every row was
                    // ignored, the result is false.
                    result = cmd.ExecuteNonQuery() > 0 ? true : false;
                    cmd.Parameters.Clear();
                }
            }
            catch (Exception ex)
            {
                Logger.Log(NSEC.Util.LOG_LEVEL.ERROR, "SaveNACDeviceInfo", ex.Message);
            }

            DBCPool.GetInstance().ReleaseConnection(conn);

            return result;
        }

        public static bool SaveNACDevice(List<NACDevice> lstDevices)
        {
            bool result = false;

            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB_TYPE_MGMCENTER);

            try
            {
                // Each device is upserted by key; an existing row gets its mac, name and
                // activity_time overwritten.
                using (MySqlCommand cmd = new MySqlCommand("INSERT INTO tbl_nac_terminal (ip, mac, name, activity_time) VALUE (@ip,@mac,@name,@activity_time) ON DUPLICATE KEY UPDATE mac = @mac, name=@name, activity_time=@activity_time;", conn))
                {
                    try
                    {
                        // A failure stops the loop, but rows already written stay. The result is
                        // true if any earlier row succeeded.
                        foreach (NACDevice device in lstDevices)
                        {
                            cmd.Parameters.AddWithValue("@ip", device.ip);
                            cmd.Parameters.AddWithValue("@mac", device.mac);
                            cmd.Parameters.AddWithValue("@name", device.name);
                            cmd.Parameters.AddWithValue("@activity_time", device.activity_time);


                            cmd.ExecuteNonQuery();
                            // Parameters are cleared each time so the next device can add the same
                            // names again.
                            cmd.Parameters.Clear();

                            result = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(NSEC.Util.LOG_LEVEL.ERROR, "SaveNACDevice", ex.Message);
                    }

                }
            }
            catch (Exception ex)
            {
                Logger.Log(NSEC.Util.LOG_LEVEL.ERROR, "SaveNACDevice", ex.Message);
            }

            DBCPool.GetInstance().ReleaseConnection(conn);

            return result;
        }
    }
}
