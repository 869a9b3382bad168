using HyperWebServer.Model.Monitor.Record;
using MySql.Data.MySqlClient;
using NSEC.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Common.DB;

namespace HyperWebServer.Dal.Monitor.Record
{
    class WebOperateRecordDal
    {
        /// <summary>
        /// Returns the DbId of each web operation row that was inserted; rows without a title are
        /// dropped and never reported.
        /// </summary>
        public static List<int> SaveWebOperateRecordsThread(List<WebOperateRecordModel> records)
        {
            List<int> dbIds = new List<int>();
            if (records == null || records.Count == 0)
            {
                return dbIds;
            }
            // Records with a null or empty Title are filtered out before any database work.
            records = records.Where(s => !string.IsNullOrEmpty(s.Title)).ToList();
            // If every record lacked a title, return without taking a connection.
            if (records.Count == 0)
            {
                return dbIds;
            }
            MySqlConnection conn = DBCPool.GetInstance().GetConnection();
            MySqlTransaction transaction = null;
            try
            {
                transaction = conn.BeginTransaction();
                // EndTime on the model maps to the exit_time column.
                string sql = "INSERT INTO tbl_record_eweb (uid, sid, title, url, domain, start_time, exit_time) VALUES (@uid,@sid, @title, @url, @domain, @start_time, @exit_time)";
                using (MySqlCommand command = new MySqlCommand(sql, conn, transaction))
                {
                    foreach (WebOperateRecordModel model in records)
                    {
                        command.Parameters.AddWithValue("@uid", model.Uid);
                        command.Parameters.AddWithValue("@sid", model.Sid);
                        command.Parameters.AddWithValue("@title", model.Title);
                        command.Parameters.AddWithValue("@url", model.Url);
                        command.Parameters.AddWithValue("@domain", model.Domain);
                        command.Parameters.AddWithValue("@start_time", model.StartTime);
                        command.Parameters.AddWithValue("@exit_time", model.EndTime);

                        // A failing row is logged and skipped; its DbId is not added, so the
                        // caller can tell it apart.
                        try
                        {
                            command.ExecuteNonQuery();
                            dbIds.Add(model.DbId);
                        }
                        catch (Exception e)
                        {
                            Logger.Log(LOG_LEVEL.EveryThing, "WebOperateRecordDal",
                                "1-SaveWebOperateRecords " + e.Message);
                        }
                        finally
                        {
                            // Parameters are removed after each row so the next row can add the
                            // same names again.
                            command.Parameters.Clear();
                        }
                    }
                    transaction.Commit();
                }
            }
            catch (Exception e)
            {
                Logger.Log(LOG_LEVEL.EveryThing, "WebOperateRecordDal",
                 "2-SaveWebOperateRecords " + e.Message);

                // Commit or begin failures roll back the whole batch, so the ids added before the
                // failure are discarded.
                dbIds.Clear();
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
