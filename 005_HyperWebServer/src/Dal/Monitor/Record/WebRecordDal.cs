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
    class WebRecordDal
    {
        /// <summary>
        /// Returns DbIds of records treated as handled: untitled records are counted as done
        /// without being stored, plus titled records that inserted.
        /// </summary>
        public static List<int> SaveWebRecordsThread(List<WebRecordModel> records)
        {
            List<int> dbIds = new List<int>();
            if (records == null || records.Count == 0)
            {
                return dbIds;
            }
            // Untitled records are reported as saved even though no row is written for them, e.g.
            // 3 records with one empty title give 1 id before any insert.
            dbIds = records.Where(s => (string.IsNullOrEmpty(s.Title))).Select(k => k.DBId).ToList();
            records = records.Where(s => (!string.IsNullOrEmpty(s.Title))).ToList();
            // When only untitled records were sent, their ids are returned with no database call.
            if (records.Count == 0)
            {
                return dbIds;
            }
            MySqlConnection conn = DBCPool.GetInstance().GetConnection();
            // The transaction starts outside the try, so a failure here propagates and the
            // connection is not released.
            MySqlTransaction transaction = conn.BeginTransaction();
            string sql = "INSERT INTO tbl_webrecord (date, title, uid, url, domain, sid, major_type, minor_type) "
                + "VALUES(@date, @title, @uid, @url, @domain, @sid, @major_type, @minor_type)";
            try
            {
                using (MySqlCommand command = new MySqlCommand(sql, conn))
                {
                    command.Transaction = transaction;
                    foreach (WebRecordModel model in records)
                    {
                        command.Parameters.AddWithValue("@date", model.Time);
                        command.Parameters.AddWithValue("@title", model.Title);
                        command.Parameters.AddWithValue("@uid", model.Uid);
                        command.Parameters.AddWithValue("@url", model.Url);
                        command.Parameters.AddWithValue("@domain", model.Domain);
                        command.Parameters.AddWithValue("@sid", model.Sid);
                        // Summary fills major_type and Type fills minor_type.
                        command.Parameters.AddWithValue("@major_type", model.Summary);
                        command.Parameters.AddWithValue("@minor_type", model.Type);
                        try
                        {
                            command.ExecuteNonQuery();
                            dbIds.Add(model.DBId);
                        }
                        catch (Exception e)
                        {
                            Logger.Log(LOG_LEVEL.EveryThing, "WebRecordDal",
                                "1-SaveWebRecords " + e.Message);
                        }
                        finally
                        {
                            // Cleared per row so the reused command does not accumulate duplicate
                            // parameter names.
                            command.Parameters.Clear();
                        }
                    }
                    transaction.Commit();
                }
            }
            catch (Exception e)
            {
                transaction.Rollback();
                // The rolled-back rows' ids are dropped; only the untitled records stay reported.
                dbIds.RemoveAll(id => records.Exists(r => r.DBId == id));

                Logger.Log(LOG_LEVEL.EveryThing, "WebRecordDal",
                "2-SaveWebRecords " + e.Message);
            }
            finally
            {
                // The transaction is disposed on both the commit and rollback paths.
                transaction.Dispose();
            }
            DBCPool.GetInstance().ReleaseConnection(conn);

            return dbIds;
        }
    }
}
