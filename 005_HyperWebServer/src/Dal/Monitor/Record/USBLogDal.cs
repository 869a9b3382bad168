using HyperWebServer.Model.Monitor.Record;
using MySql.Data.MySqlClient;
using NSEC.Util;
using System;
using System.Collections.Generic;
using Common.DB;

namespace HyperWebServer.Dal.Monitor.Record
{
    class USBLogDal
    {
        /// <summary>
        /// Returns the DbId of each USB log row that was inserted; rows that fail are logged and
        /// left out.
        /// </summary>
        public static List<int> SaveUSBLogs(List<USBLogModel> records)
        {
            List<int> dbIds = new List<int>();
            // Null or empty input returns an empty list without touching the pool.
            if (records == null || records.Count == 0)
            {
                return dbIds;
            }
            MySqlConnection conn = DBCPool.GetInstance().GetConnection();
            MySqlTransaction transaction = null;
            try
            {
                transaction = conn.BeginTransaction();
                string sql = "INSERT INTO tbl_usblog (uid, sid, date, type, letter, friendly_name, usb_insert_id) VALUES (@uid, @sid, @date, @type, @letter, @friendly_name, @usbinsertid)";

                using (MySqlCommand command = new MySqlCommand(sql, conn, transaction))
                {
                    foreach (USBLogModel model in records)
                    {
                        command.Parameters.AddWithValue("@uid", model.Uid);
                        command.Parameters.AddWithValue("@sid", model.Sid);
                        command.Parameters.AddWithValue("@friendly_name", model.FriendlyName);
                        // The model's Time property fills the date column.
                        command.Parameters.AddWithValue("@date", model.Time);
                        command.Parameters.AddWithValue("@type", model.Type);
                        command.Parameters.AddWithValue("@letter", model.Letter);
                        command.Parameters.AddWithValue("@usbinsertid", model.UsbInsertID);

                        // Per-row errors are caught here, so one bad row does not abort the
                        // transaction for the others.
                        try
                        {
                            command.ExecuteNonQuery();
                            dbIds.Add(model.DbId);
                        }
                        catch (Exception e)
                        {
                            Logger.Log(LOG_LEVEL.EveryThing, "USBLogDal",
                                "1-SaveUSBLogs " + e.Message);
                        }
                        finally
                        {
                            // Clearing is required because the same command and parameter names
                            // are reused for each row.
                            command.Parameters.Clear();
                        }
                    }
                    transaction.Commit();
                }
            }
            catch(Exception e)
            {
                // Reached when the transaction cannot start or commit; ids gathered so far are
                // discarded because the rows are rolled back.
                dbIds.Clear();
                Logger.Log(LOG_LEVEL.EveryThing, "USBLogDal",
                 "2-SaveUSBLogs " + e.Message);

                if (transaction != null)
                {
                    transaction.Rollback();
                }
            }
            DBCPool.GetInstance().ReleaseConnection(conn);
            return dbIds;
        }
    }
}
