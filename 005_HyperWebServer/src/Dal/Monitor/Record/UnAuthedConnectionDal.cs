using HyperWebServer.Model.Monitor.Record;
using MySql.Data.MySqlClient;
using NSEC.Util;
using System;
using System.Collections.Generic;
using Common.DB;

namespace HyperWebServer.Dal.Monitor.Record
{
    class UnAuthedConnectionDal
    {
        /// <summary>
        /// Returns the DbId of each record whose insert succeeded, in input order; an empty list
        /// means nothing was saved or the batch failed and was rolled back.
        /// </summary>
        public static List<int> SaveUnAuthedConnectionRecords(List<UnAuthedConnectionModel> records)
        {
            List<int> dbIds = new List<int>();
            // Null or empty input returns at once without taking a pooled connection.
            if (records == null || records.Count == 0)
            {
                return dbIds;
            }
            MySqlConnection conn = DBCPool.GetInstance().GetConnection();
            MySqlTransaction transaction = null;
            try
            {
                transaction = conn.BeginTransaction();
                // One parameterized command is reused for every row inside a single transaction.
                string sql = "INSERT INTO tbl_record_unauthedconnection (uid, pid, process_name, image_description, description, protocol, ip, port, state, time) VALUES (@uid, @pid, @process_name, @image_description, @description, @protocol, @ip, @port, @state, @time)";

                using (MySqlCommand command = new MySqlCommand(sql, conn, transaction))
                {
                    foreach (UnAuthedConnectionModel model in records)
                    {
                        command.Parameters.AddWithValue("@uid", model.Uid);
                        command.Parameters.AddWithValue("@pid", model.Pid);
                        command.Parameters.AddWithValue("@process_name", model.ProcessName);
                        command.Parameters.AddWithValue("@image_description", model.ImageDescription);
                        command.Parameters.AddWithValue("@description", model.Description);
                        command.Parameters.AddWithValue("@protocol", model.Protocol);
                        command.Parameters.AddWithValue("@ip", model.IP);
                        command.Parameters.AddWithValue("@port", model.Port);
                        command.Parameters.AddWithValue("@state", model.State);
                        command.Parameters.AddWithValue("@time", model.Time);

                        // A failing row is logged and skipped, so the rest of the batch still
                        // commits and that row's DbId is left out.
                        try
                        {
                            command.ExecuteNonQuery();
                            dbIds.Add(model.DbId);
                        }
                        catch (Exception e)
                        {
                            Logger.Log(LOG_LEVEL.EveryThing, "UnAuthedConnectionDal",
                                "2-SaveUnAuthedConnectionRecords " + e.Message);
                        }
                        finally
                        {
                            // Parameters are cleared after every row so the next AddWithValue
                            // calls do not add the same names twice.
                            command.Parameters.Clear();
                        }
                    }
                    transaction.Commit();
                }
            }
            catch (Exception e)
            {
                Logger.Log(LOG_LEVEL.EveryThing, "UnAuthedConnectionDal",
                    "1-SaveUnAuthedConnectionRecords " + e.Message);
                // Rollback runs only if BeginTransaction succeeded; ids collected before the
                // failure are discarded since nothing was stored.
                dbIds.Clear();
                if (transaction != null)
                {
                    transaction.Rollback();
                }
            }
            // Reached after both success and failure, so the pooled connection is always handed
            // back unless Rollback itself throws.
            DBCPool.GetInstance().ReleaseConnection(conn);
            return dbIds;
        }
    }
}
